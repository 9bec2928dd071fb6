using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ValbeRa
{
	public partial class MainForm : KryptonForm, IMessageFilter
	{
		private void deletePlayerToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void editPlayerToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void kryptonRibbonGroupButton1_Click(object sender, EventArgs e)
		{
		}

		private void kryptonRibbonGroupButtonDeletePlayer_Click(object sender, EventArgs e)
		{
		}

		private void kryptonRibbonGroupButtonEditPlayer_Click(object sender, EventArgs e)
		{
		}

		private void kryptonRibbonGroupButtonNewPlayer_Click(object sender, EventArgs e)
		{
		}

		private void kryptonRibbonGroupButtonTransfer_Click(object sender, EventArgs e)
		{
		}

		private void kryptonRibbonGroupButtonWebservice_Click(object sender, EventArgs e)
		{
		}

		private void listViewPlayers_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void newPlayerToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void transferProjectToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void webserviceTransferProjectToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}
	}
}
