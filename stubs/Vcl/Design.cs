// Stand-in for the outside Ixvotix.Design assembly: the designer bases, on Mono's System.Design.
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace Ixvotix.Design
{
	public class VclComponentDesigner : ComponentDesigner
	{
	}

	public class VclControlDesigner : ControlDesigner
	{
	}

	public class VclPropertyEditor : UITypeEditor
	{
	}
}
