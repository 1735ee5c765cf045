//---------- BEGIN CS HEADER ------------//
using System.Runtime.CompilerServices;
using System.Windows.Forms.Design;
using Vcl;
using Ixvotix.Design;
namespace Ixvotix.Design.AudioLabBasic
{
//---------- END CS HEADER ------------//

	public class LocalPropertyEditor : VclPropertyEditor
	{
		/// <summary>
		/// Registers the native exception handler each time a property editor is created.
		/// </summary>
		public LocalPropertyEditor()
		{
			Module1.TALExceptionCheck_AddHandler();	
		}
	}

//---------- BEGIN CS FOOTER ------------//
}
//---------- END CS FOOTER ------------//
