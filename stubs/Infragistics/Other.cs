// Stand-in for the Infragistics tool tip manager and masked-edit tab navigation, written from
// the calls in the five screens.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolTip
{
	/// <summary>
	/// Tool tip manager of a form. It holds its containing control and shows nothing.
	/// </summary>
	public class UltraToolTipManager : Component
	{
		public UltraToolTipManager(IContainer container)
		{
			if (container != null)
			{
				container.Add(this);
			}
		}

		public ContainerControl ContainingControl { get; set; }
	}
}

namespace Infragistics.Win.UltraWinMaskedEdit
{
	/// <summary>
	/// Where the Tab key moves from a masked editor.
	/// </summary>
	public enum MaskedEditTabNavigation
	{
		NextControl
	}
}
