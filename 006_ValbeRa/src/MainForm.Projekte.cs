using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ValbeRa
{
	public partial class MainForm : KryptonForm, IMessageFilter
	{
		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
		}

		private void QATExitButton_Click(object sender, EventArgs e)
		{
		}

		private void beendenToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void buttonSpecAppExit_Click(object sender, EventArgs e)
		{
		}

		private void buttonSpecAppHelp_Click(object sender, EventArgs e)
		{
		}

		private void buttonSpecHeaderGroup1_Click(object sender, EventArgs e)
		{
		}

		private void buttonSpecHeaderGroup2_Click_1(object sender, EventArgs e)
		{
		}

		private void buttonSpecHeaderGroup3_Click(object sender, EventArgs e)
		{
		}

		private void buttonSpecHelp_Click(object sender, EventArgs e)
		{
		}

		private void buttonSpecInfo_Click(object sender, EventArgs e)
		{
		}

		private void dayView1_MouseDown(object sender, MouseEventArgs e)
		{
		}

		private void dayView1_MouseMove(object sender, MouseEventArgs e)
		{
		}

		private void deleteEventToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void deleteProjectToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void editEventToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void kHeaderGroupLayout_Resize(object sender, EventArgs e)
		{
		}

		private void kryptonContextDeleteProject_Click(object sender, EventArgs e)
		{
		}

		private void kryptonContextFolderAdmin_Click(object sender, EventArgs e)
		{
		}

		private void kryptonContextMenuNewProject_Click(object sender, EventArgs e)
		{
		}

		private void kryptonContextMenuProperties_Click(object sender, EventArgs e)
		{
		}

		private void kryptonContextOpenProject_Click(object sender, EventArgs e)
		{
		}

		private void kryptonContextSaveAsProject_Click(object sender, EventArgs e)
		{
		}

		private void kryptonContextSaveProject_Click(object sender, EventArgs e)
		{
		}

		private void kryptonContextStartPlayer_Click(object sender, EventArgs e)
		{
		}

		private void kryptonPalette1_PalettePaint(object sender, PaletteLayoutEventArgs e)
		{
		}

		private void kryptonPalette2_PalettePaint_1(object sender, PaletteLayoutEventArgs e)
		{
		}

		private void kryptonRibbonGroupButtonDeleteEvent_Click(object sender, EventArgs e)
		{
		}

		private void kryptonRibbonGroupButtonEditEvent_Click(object sender, EventArgs e)
		{
		}

		private void kryptonRibbonGroupButtonExit_Click(object sender, EventArgs e)
		{
		}

		private void kryptonRibbonGroupButtonFolderAdmin_Click(object sender, EventArgs e)
		{
		}

		private void kryptonRibbonGroupButtonFolder_Click(object sender, EventArgs e)
		{
		}

		private void kryptonRibbonGroupButtonInsertLayout_Click(object sender, EventArgs e)
		{
		}

		private void kryptonRibbonGroupButtonMonthCalendar_Click(object sender, EventArgs e)
		{
		}

		private void kryptonRibbonGroupButtonNewEvent_Click(object sender, EventArgs e)
		{
		}

		private void kryptonRibbonGroupButtonNormalView_Click(object sender, EventArgs e)
		{
		}

		private void kryptonRibbonGroupButtonProjectDelete_Click(object sender, EventArgs e)
		{
		}

		private void kryptonRibbonGroupButtonProjectNew_Click(object sender, EventArgs e)
		{
		}

		private void kryptonRibbonGroupButtonProjectOpen_Click(object sender, EventArgs e)
		{
		}

		private void kryptonRibbonGroupButtonProjectSaveAs_Click(object sender, EventArgs e)
		{
		}

		private void kryptonRibbonGroupButtonProporties_Click(object sender, EventArgs e)
		{
		}

		private void kryptonRibbonGroupButtonSave_Click(object sender, EventArgs e)
		{
		}

		private void kryptonRibbonGroupButtonStartPlayer_Click(object sender, EventArgs e)
		{
		}

		private void kryptonRibbonGroupButtonZoomCalendar_Click(object sender, EventArgs e)
		{
		}

		private void kryptonSplitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
		{
		}

		private void listViewProject_DoubleClick(object sender, EventArgs e)
		{
		}

		private void listViewProject_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void newEventToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void newProjectToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void openProjectToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void tsmLayoutInsert_Click(object sender, EventArgs e)
		{
		}
	}
}
