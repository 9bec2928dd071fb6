/*
 * Keeps the project's external players as Player elements in projektDoc and sends the saved
 * project to them. Players are matched back from the list view by name and ip, and are edited
 * through NewPlayer. Each change sets isChangedStatus and reloads the list. FTP uploads run
 * asynchronously through FtpState and two static callbacks, while the UI thread polls for
 * completion and keeps handling messages.
 */
using System;
using System.IO;
using System.Net;
using System.Xml;
using System.Windows.Forms;
using System.Collections.Generic;
using ComponentFactory.Krypton.Toolkit;

namespace ValbeRa
{
	public partial class MainForm : KryptonForm, IMessageFilter
	{
		/// <summary>
		/// The Player element of the project shown by the selected entry of the players list.
		/// </summary>
		private XmlElement GewaehlterPlayer()
		{
			if (listViewPlayers.SelectedItems.Count > 0)
			{
				ListViewItem item = listViewPlayers.SelectedItems[0];
				// The list item is matched on name and ip (column 1); if two players share both,
				// the first one wins.
				foreach (XmlElement player in projektDoc.DocumentElement.SelectNodes("child::Player"))
				{
					if (player.GetAttribute("name") == item.Text && player.GetAttribute("ip") == item.SubItems[1].Text)
					{
						return player;
					}
				}
			}
			// No selection and no match both show this message and return null, which every caller
			// checks.
			MessageBox.Show("You must select a player.");
			return null;
		}

		private bool BearbeitePlayer(XmlElement player)
		{
			using (NewPlayer dlg = new NewPlayer())
			{
				dlg.Player = player;
				// Cancel leaves the element untouched, because NewPlayer writes only on OK, and
				// reports false without marking the project changed.
				if (dlg.ShowDialog() != DialogResult.OK)
				{
					return false;
				}
			}
			isChangedStatus = true;
			LadePlayerListe();
			return true;
		}

		/// <summary>
		/// The transfers send the project file as saved, so it must have a name and no unsaved changes.
		/// </summary>
		private bool ProjektGespeichert()
		{
			if (projektName != "" && !isChangedStatus)
			{
				return true;
			}
			MessageBox.Show("Please save the project first.");
			return false;
		}

		/// <summary>
		/// Sends the project's pool content, layouts and project file with their paths below the program
		/// folder to ftp://ip/ of the selected player.
		/// </summary>
		private void UebertrageFtp()
		{
			XmlElement player = GewaehlterPlayer();
			if (player == null || !ProjektGespeichert())
			{
				return;
			}
			List<string> dateien = new List<string>();
			using (ExternalDirectory export = new ExternalDirectory())
			{
				export.Sourceproject = projektName + ".projekt";
				foreach (UebertragungsListen ue in export.Dateien())
				{
					dateien.Add(ue.filename);
				}
			}
			// The project file itself is sent last.
			dateien.Add("projects\\" + projektName + ".projekt");
			List<string> ordner = new List<string>();
			try
			{
				for (int i = 0; i < dateien.Count; i++)
				{
					toolStripStatusLabel1.Text = "FTP " + (i + 1) + "/" + dateien.Count + ": " + dateien[i];
					// FTP paths use forward slashes: layouts\Shop\A.lot becomes
					// layouts/Shop/A.lot.
					string ziel = dateien[i].Replace('\\', '/');
					// Each slash marks a parent folder. For layouts/Shop/A.lot, p is 7 and then
					// 12, so layouts and layouts/Shop are created; the loop ends when IndexOf
					// returns -1.
					for (int p = ziel.IndexOf('/'); p > 0; p = ziel.IndexOf('/', p + 1))
					{
						// An existing folder answers with an error that does not matter.
						if (!ordner.Contains(ziel.Substring(0, p)))
						{
							ordner.Add(ziel.Substring(0, p));
							Ftp(player, ziel.Substring(0, p), WebRequestMethods.Ftp.MakeDirectory, null);
						}
					}
					FtpState state = Ftp(player, ziel, WebRequestMethods.Ftp.UploadFile, Pfad(dateien[i]));
					// An upload error is rethrown, so the loop stops at the first failed file and
					// the catch reports it.
					if (state.OperationException != null)
					{
						throw state.OperationException;
					}
				}
				MessageBox.Show("The transfer was completed.");
			}
			catch (Exception ex)
			{
				MessageBox.Show("FTP transfer to " + player.GetAttribute("name") + " failed: " + ex.Message);
			}
			// The status bar shows the project name again after success or failure.
			toolStripStatusLabel1.Text = projektName;
		}

		private FtpState Ftp(XmlElement player, string ziel, string methode, string datei)
		{
			FtpState state = new FtpState();
			state.Request = (FtpWebRequest)WebRequest.Create("ftp://" + player.GetAttribute("ip") + "/" + ziel);
			state.Request.Method = methode;
			state.Request.Credentials = new NetworkCredential(player.GetAttribute("user"), player.GetAttribute("pw"));
			state.FileName = datei;
			// Without a local file (MakeDirectory) only the response is awaited. With a file,
			// FtpSende first writes it into the request stream.
			if (datei == null)
			{
				state.Request.BeginGetResponse(new AsyncCallback(FtpAntwort), state);
			}
			else
			{
				state.Request.BeginGetRequestStream(new AsyncCallback(FtpSende), state);
			}
			// Waits in 20 ms steps until a callback sets OperationComplete; DoEvents keeps the
			// form painting and answering meanwhile.
			while (!state.OperationComplete.WaitOne(20))
			{
				Application.DoEvents();
			}
			return state;
		}

		private static void FtpSende(IAsyncResult ar)
		{
			// Runs on a callback thread, so it works only on state and touches no controls.
			FtpState state = (FtpState)ar.AsyncState;
			try
			{
				using (Stream ziel = state.Request.EndGetRequestStream(ar))
				using (FileStream quelle = File.OpenRead(state.FileName))
				{
					// The whole file is copied and both streams are closed before the response is
					// requested.
					quelle.CopyTo(ziel);
				}
				// On success, OperationComplete stays unset until FtpAntwort has the server's
				// answer.
				state.Request.BeginGetResponse(new AsyncCallback(FtpAntwort), state);
			}
			catch (Exception ex)
			{
				// No response will follow a failure here, so the operation ends at once with the
				// error.
				state.OperationException = ex;
				state.OperationComplete.Set();
			}
		}

		private static void FtpAntwort(IAsyncResult ar)
		{
			FtpState state = (FtpState)ar.AsyncState;
			try
			{
				using (FtpWebResponse antwort = (FtpWebResponse)state.Request.EndGetResponse(ar))
				{
					// Only the status text is kept; the response is closed on leaving the block.
					state.StatusDescription = antwort.StatusDescription;
				}
			}
			catch (Exception ex)
			{
				state.OperationException = ex;
			}
			// Set in every case, so the wait loop in Ftp always ends once an answer or an error
			// arrives.
			state.OperationComplete.Set();
		}

		private void UebertrageWebservice()
		{
			if (ProjektGespeichert())
			{
				using (webdienst dienst = new webdienst())
				{
					// The service dialog gets projektDoc and the project file name, and StarteForm
					// is called before it is shown.
					dienst.XmlDoc = projektDoc;
					dienst.Projekt = projektName + ".projekt";
					dienst.StarteForm();
					dienst.ShowDialog();
				}
			}
		}

		private void deletePlayerToolStripMenuItem_Click(object sender, EventArgs e)
		{
			XmlElement player = GewaehlterPlayer();
			if (player != null)
			{
				// Removing the element removes the player from projektDoc; it disappears from the
				// file on the next save.
				player.ParentNode.RemoveChild(player);
				isChangedStatus = true;
				LadePlayerListe();
			}
		}

		private void editPlayerToolStripMenuItem_Click(object sender, EventArgs e)
		{
			XmlElement player = GewaehlterPlayer();
			if (player != null)
			{
				BearbeitePlayer(player);
			}
		}

		/// <summary>
		/// Export to an external folder: the project's layouts, content and project file are copied there.
		/// </summary>
		private void kryptonRibbonGroupButton1_Click(object sender, EventArgs e)
		{
			if (ProjektGespeichert() && dlgExternalFolder.ShowDialog() == DialogResult.OK)
			{
				// The folder is asked for only for a saved project; ExternalDirectory gets the
				// target and the project file name.
				using (ExternalDirectory export = new ExternalDirectory())
				{
					export.Targetpool = dlgExternalFolder.SelectedPath;
					export.Sourceproject = projektName + ".projekt";
					export.ShowDialog();
				}
			}
		}

		private void kryptonRibbonGroupButtonDeletePlayer_Click(object sender, EventArgs e)
		{
			deletePlayerToolStripMenuItem_Click(sender, e);
		}

		private void kryptonRibbonGroupButtonEditPlayer_Click(object sender, EventArgs e)
		{
			editPlayerToolStripMenuItem_Click(sender, e);
		}

		private void kryptonRibbonGroupButtonNewPlayer_Click(object sender, EventArgs e)
		{
			newPlayerToolStripMenuItem_Click(sender, e);
		}

		private void kryptonRibbonGroupButtonTransfer_Click(object sender, EventArgs e)
		{
			UebertrageFtp();
		}

		private void kryptonRibbonGroupButtonWebservice_Click(object sender, EventArgs e)
		{
			UebertrageWebservice();
		}

		private void listViewPlayers_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Edit, delete and transfer are enabled only while a player is selected.
			editPlayerToolStripMenuItem.Enabled = deletePlayerToolStripMenuItem.Enabled = transferProjectToolStripMenuItem.Enabled = listViewPlayers.SelectedItems.Count > 0;
		}

		private void newPlayerToolStripMenuItem_Click(object sender, EventArgs e)
		{
			XmlElement player = projektDoc.CreateElement("Player");
			// The element is added before the dialog so NewPlayer edits it in place. On Cancel it
			// is removed again, leaving projektDoc as before.
			projektDoc.DocumentElement.AppendChild(player);
			if (!BearbeitePlayer(player))
			{
				projektDoc.DocumentElement.RemoveChild(player);
			}
		}

		private void transferProjectToolStripMenuItem_Click(object sender, EventArgs e)
		{
			UebertrageFtp();
		}

		private void webserviceTransferProjectToolStripMenuItem_Click(object sender, EventArgs e)
		{
			UebertrageWebservice();
		}
	}
}
