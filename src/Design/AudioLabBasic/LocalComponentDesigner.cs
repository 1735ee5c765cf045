//---------- BEGIN CS HEADER ------------//
using System.Runtime.CompilerServices;
using System.Windows.Forms.Design;
using Vcl;
using Ixvotix.Design;
namespace Ixvotix.Design.AudioLabBasic
{
//---------- END CS HEADER ------------//

	public class LocalComponentDesigner : VclComponentDesigner
	{
		/// <summary>
		/// Registers the native exception handler each time a component designer is created.
		/// </summary>
		public LocalComponentDesigner()
		{
			Module1.TALExceptionCheck_AddHandler();	
		}
	}

//---------- BEGIN CS FOOTER ------------//
}
//---------- END CS FOOTER ------------//
