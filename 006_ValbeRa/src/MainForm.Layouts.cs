using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ValbeRa
{
	public partial class MainForm : KryptonForm, IMessageFilter
	{
		private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void krybtnGroupDeleteGroup_Click(object sender, EventArgs e)
		{
		}

		private void krybtnGroupEditGroup_Click(object sender, EventArgs e)
		{
		}

		private void krybtnGroupNewGroup_Click(object sender, EventArgs e)
		{
		}

		private void kryptonRibbonGroupButtonDelLayoutGroup_Click(object sender, EventArgs e)
		{
		}

		private void kryptonRibbonGroupButtonDeleteLayout_Click(object sender, EventArgs e)
		{
		}

		private void kryptonRibbonGroupButtonEditLayout_Click(object sender, EventArgs e)
		{
		}

		private void kryptonRibbonGroupButtonNewLayoutGroup_Click(object sender, EventArgs e)
		{
		}

		private void kryptonRibbonGroupButtonNewLayout_Click(object sender, EventArgs e)
		{
		}

		private void kryptonRibbonGroupButtonPlayLayout_Click(object sender, EventArgs e)
		{
		}

		private void listViewLayouts_AfterLabelEdit(object sender, LabelEditEventArgs e)
		{
		}

		private void listViewLayouts_BeforeLabelEdit(object sender, LabelEditEventArgs e)
		{
		}

		private void listViewLayouts_DoubleClick(object sender, EventArgs e)
		{
		}

		private void toolStripButtonLayoutFolderUp_Click(object sender, EventArgs e)
		{
		}

		private void tsLayoutGroupNew_Click(object sender, EventArgs e)
		{
		}

		private void tsmLayoutCopy_Click(object sender, EventArgs e)
		{
		}

		private void tsmLayoutEdit_Click(object sender, EventArgs e)
		{
		}

		private void tsmLayoutEinfuegen_Click(object sender, EventArgs e)
		{
		}

		private void tsmLayoutMove_Click(object sender, EventArgs e)
		{
		}

		private void tsmLayoutNewGroup_Click(object sender, EventArgs e)
		{
		}

		private void tsmLayoutNew_Click(object sender, EventArgs e)
		{
		}

		private void tsmLayoutPlay_Click(object sender, EventArgs e)
		{
		}

		private void tsmLayoutRename_Click(object sender, EventArgs e)
		{
		}
	}
}
