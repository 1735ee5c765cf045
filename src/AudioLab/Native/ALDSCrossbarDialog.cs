//---------- BEGIN CS HEADER ------------//
using System;
using Vcl;
namespace Ixvotix.AudioLab.Native
{
//---------- END CS HEADER ------------//
	public class TDSCrossbarDialog
	{
		#region Constructor
		#endregion
		#region Static

		/// <summary>
		/// Opens the crossbar dialog for the given handle.
		/// </summary>
		public static void Show( int Instance )
		{
			Module1.TDSCrossbarDialog_Show( Instance );
		}
		#endregion
	}

	public class TDSCrossbarDialogs
	{
		#region Constructor

		#endregion
		#region Static

		/// <summary>
		/// Number of crossbar dialogs the native object reports.
		/// </summary>
		public static int GetDialogCount( int Instance )
		{
			return Module1.TDSCrossbarDialogs_GetDialogCount( Instance );
		}

		/// <summary>
		/// Index goes straight to native code with no bounds check here. The dialog comes back as
		/// an int, the same type Show takes as Instance.
		/// </summary>
		public static int GetDialog( int Instance, int Index )
		{
			return Module1.TDSCrossbarDialogs_GetDialog( Instance, Index );
		}

		#endregion
//---------- BEGIN CS FOOTER ------------//

	}

//---------- END CS FOOTER ------------//
}
