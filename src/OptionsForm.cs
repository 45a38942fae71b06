/*
 * Edits two XML files kept in the Windows folder: an options file that holds mute and random flags
 * plus a list of accepted file extensions, and a WPL playlist of media paths. On load the form
 * fills its two list boxes and two check boxes from those files. Each edit is written out at once:
 * a handler changes a list box or check box, then a rewrite step reloads the file, replaces the
 * contents of one element, deletes the file and saves the document as a new file. Both files must
 * already exist and hold the elements the readers index at position zero.
 */
namespace SyroVel
{
	using System;
	using System.IO;
	using System.Xml;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// This is the class that the options screen uses in the Screen Saver
	/// </summary>
	public class OptionsForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.OpenFileDialog ofd;
		#region Declarations
		//the path to the xml file. IT IS IMPORTANT THAT THERE IS NO : IN THE FILE PATH.
		//  read/write should not be relative to current execution folder.
		private static string xmlfilepath = Environment.GetEnvironmentVariable("windir").ToString()+"\\SyroVelOptions.xml";
		//the path to the temporary WPL playlist. THE SAME REGARDS APPLY HERE.
		private string playlistpath = Environment.GetEnvironmentVariable("windir").ToString()+"\\SyroVel.wpl";

		private System.Windows.Forms.Button btnFileSelect;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private ListBox lbFileTypes;
		private Label lblFileTypes;
		private Button btnAddFileType;
		private Button btnRemoveFileType;
		private TextBox txtFileTypeToAdd;
		private Label lblFileTypetoAdd;
		private Label lblPlaylist;
		private Button btnRemovePlaylist;
		private ListBox lbPlaylist;
		private Button btnDone;
		private CheckBox chbxMute;
		private Button btnPlaylistUp;
		private Button btnPlaylistDown;
		private ToolTip ttbtnPlaylistUp;
		private ToolTip ttbtnPlaylistDown;
		private CheckBox cbxRandom;
		#endregion
		public OptionsForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#region Event Handlers
		/// <summary>
		/// The lists are filled before the check boxes are set. Setting Checked to true raises
		/// CheckedChanged, so a stored true is written straight back to the options file with the
		/// same value.
		/// </summary>
		private void OptionsForm_Load(object sender, System.EventArgs e)
		{
			getFileTypeList();
			getPlaylist();
			
			ttbtnPlaylistUp.SetToolTip(this.btnPlaylistUp, "Move File Up List");
			ttbtnPlaylistDown.SetToolTip(this.btnPlaylistDown, "Move File Down List");
			chbxMute.Checked = GetMuteStatus();
			cbxRandom.Checked = GetRandomStatus();

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void btnDone_Click(object sender, System.EventArgs e)
		{
			// Nothing is saved here, because every change has already been written to disk by its
			// own handler.
			this.Close();
		}

		/// <summary>
		/// Fills the playlist box from the src attribute of every media element in the document,
		/// lowercased. UpdatePlaylistXML writes the box contents back, so paths are saved in
		/// lowercase after any playlist edit.
		/// </summary>
		private void getPlaylist()
		{
			this.lbPlaylist.Items.Clear();			
			FileStream workingFileStream = new FileStream(playlistpath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
			XmlDocument workingDoc = new XmlDocument();
			// With no resolver, the loader does not fetch any external DTD or entity that the file
			// refers to.
			workingDoc.XmlResolver = null;
			workingDoc.Load(workingFileStream);
			XmlNodeList workingNodeList = workingDoc.GetElementsByTagName("media");
			for (int i = 0; i < workingNodeList.Count; i++)
			{
				lbPlaylist.Items.Add(workingNodeList[i].Attributes["src"].InnerText.ToLower());
			}
			workingFileStream.Close();
		}

		private void btnRemovePlaylist_Click(object sender, System.EventArgs e)
		{
			//check if anything is in the listbox
			if (this.lbPlaylist.SelectedItem != null)
			{
				//remove the selected items
				for(int i = lbPlaylist.SelectedIndices.Count-1;i > -1;i--)
				{
					// Indices are removed from the highest down so the lower ones still point at
					// the same items. For example, with 1 and 3 selected, item 3 is removed first
					// and item 1 keeps its index.
					this.lbPlaylist.Items.RemoveAt(this.lbPlaylist.SelectedIndices[i]);
				}
				UpdatePlaylistXML();
			}
		}

		private void btnPlaylistUp_Click(object sender, System.EventArgs e)
		{
			//check if anything is in the listbox and if only one item is selected, if multiple are selected then it fucks up.
			if ((this.lbPlaylist.SelectedItem != null) )
			{

				if ((this.lbPlaylist.SelectedItems.Count >1))
				{
					MessageBox.Show("Please Select Only 1 File.","Video Screen Saver",MessageBoxButtons.OK,MessageBoxIcon.Warning);
					return;
				}

				//we need to do a couple things here:
				//delete the selected item, add it to the array for the item above it
				//temporary store the item that we are going to change it with
				string workingStore = this.lbPlaylist.SelectedItem.ToString();
				//remove the temp store location from the listbox
				int index = lbPlaylist.SelectedIndex;
				this.lbPlaylist.Items.RemoveAt(index);
				// Moving up wraps around. With a,b,c and a selected, removing a leaves b,c, and a
				// is then inserted at position 2, giving b,c,a with the last item selected.
				if(index>0)
				{
					//insert the selected location at the point above it
					this.lbPlaylist.Items.Insert(index-1,workingStore);
					this.lbPlaylist.SelectedIndex = index-1;
				}
				else
				{
					//insert at end of the list
					this.lbPlaylist.Items.Insert(this.lbPlaylist.Items.Count,workingStore);
					this.lbPlaylist.SelectedIndex = this.lbPlaylist.Items.Count-1;
				}
				UpdatePlaylistXML();
			}
		}

		private void btnPlaylistDown_Click(object sender, System.EventArgs e)
		{
			if ((this.lbPlaylist.SelectedItem != null) )
			{

				if (this.lbPlaylist.SelectedItems.Count > 1)
				{
					MessageBox.Show("Please Select Only 1 File.","Video Screen Saver",MessageBoxButtons.OK,MessageBoxIcon.Warning);
					return;
				}

				//we need to do a couple things here:
				//delete the selected item, add it to the array for the item below it
				//temporary store the item that we are going to change it with
				string workingStore = this.lbPlaylist.SelectedItem.ToString();
				//remove the temp store location from the listbox
				int index = lbPlaylist.SelectedIndex;
				this.lbPlaylist.Items.RemoveAt(index);
				// After the removal Count is one smaller, so index equal to Count means the item
				// was last. With a,b,c and c selected (index 2), the list becomes a,b with Count
				// 2, so c goes to the front: c,a,b.
				if(index==lbPlaylist.Items.Count)
				{
					//insert at the start of the list
					this.lbPlaylist.Items.Insert(0,workingStore);
					this.lbPlaylist.SelectedIndex = 0;
				}
				else
				{
					//insert the selected location at the point below it
					this.lbPlaylist.Items.Insert(index+1,workingStore);
					this.lbPlaylist.SelectedIndex = index+1;
				}
				UpdatePlaylistXML();
			}
		}

		/// <summary>
		/// Rebuilds the first seq element from the playlist box in its current order.
		/// XmlNode.RemoveAll drops seq's attributes as well as its children, and one media element
		/// with a src attribute is then added for each item.
		/// </summary>
		private void UpdatePlaylistXML()
		{
			FileStream workingFileStream = new FileStream(playlistpath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
			XmlDocument workingDoc = new XmlDocument();
			workingDoc.XmlResolver = null;
			workingDoc.Load(workingFileStream);
			XmlNode seqNode = workingDoc.GetElementsByTagName("seq")[0];
			seqNode.RemoveAll();
			for (int i = 0; i < this.lbPlaylist.Items.Count;i++)
			{
				//create the media node
				XmlNode mediaNode = workingDoc.CreateNode(XmlNodeType.Element,"media","");
				//create the src attribute
				XmlAttribute srcAttribute = workingDoc.CreateAttribute("src");
				srcAttribute.Value = this.lbPlaylist.Items[i].ToString();
				//attach the src attribute to the media node
				mediaNode.Attributes.Append(srcAttribute);
				//attach the media node to the seq node
				seqNode.AppendChild(mediaNode);
			}
			workingFileStream.Close();
			// The reading stream is closed first so that the file can be deleted and created
			// again. The saved document then replaces the old file completely.
			File.Delete(playlistpath);
			workingFileStream = File.Create(playlistpath);
			workingDoc.Save(workingFileStream);
			workingFileStream.Close();
		}

		private void btnFileSelect_Click(object sender, System.EventArgs e)
		{
			// A new multi-select dialog is made on each click. A cancel is detected by an empty
			// FileName rather than by the result of ShowDialog.
			ofd = new System.Windows.Forms.OpenFileDialog();
			ofd.Multiselect = true;
			ofd.ShowDialog();
			string[] selectedfiles = ofd.FileNames;
			if (ofd.FileName!="")
			{
				foreach (string file in selectedfiles)
				{
					// Each chosen file is checked against the extensions in the options file,
					// which is read again for every file. Files that pass and exist are added one
					// by one, and the playlist is rewritten after each addition. A rejected file
					// shows a warning and the loop goes on, because selectedfiles was copied
					// before the loop.
					if (!CheckIfFileTypeIsValid(file))
					{
						MessageBox.Show("The file type you have chosen is not Supported. \nPlease Choose a Windows Media Player Compatible video or audio file."
							,"Video Screen Saver",MessageBoxButtons.OK,MessageBoxIcon.Warning);
						ofd.FileName="";
					}
					else
					{
						if (System.IO.File.Exists(file))
						{
							lbPlaylist.Items.Add(file);
							UpdatePlaylistXML();
						}
						else
						{
							MessageBox.Show("The file does not exist. \nPlease Choose a Windows Media Player compatible video or audio file."
								,"Video Screen Saver",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							ofd.FileName="";
						}
					}                 
				}
			}
		}

		/// <summary>
		/// Writes "true" or "false" into the first Mute element, then replaces the options file in
		/// the same delete-and-create way.
		/// </summary>
		private void chbxMute_CheckedChanged(object sender, EventArgs e)
		{
			FileStream workingFileStream = new FileStream(xmlfilepath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
			XmlDocument workingDoc = new XmlDocument();
			workingDoc.XmlResolver = null;
			workingDoc.Load(workingFileStream);
			XmlNodeList Nodelist = workingDoc.GetElementsByTagName("Mute");
			if (chbxMute.Checked)
			{
				Nodelist[0].InnerText = "true";
			}
			else
			{
				Nodelist[0].InnerText = "false";
			}
			workingFileStream.Close();
			File.Delete(xmlfilepath);
			workingFileStream = File.Create(xmlfilepath);
			workingDoc.Save(workingFileStream);
			workingFileStream.Close();
		}

		/// <summary>
		/// Returns true only when the text is exactly "true". Any other text, such as "True" or an
		/// empty string, gives false.
		/// </summary>
		public static bool GetMuteStatus()
		{
			FileStream workingFileStream = new FileStream(xmlfilepath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
			XmlDocument workingDoc = new XmlDocument();
			workingDoc.XmlResolver = null;
			workingDoc.Load(workingFileStream);
			XmlNodeList NodeList = workingDoc.GetElementsByTagName("Mute");
			string mutestatus = NodeList[0].InnerText;
			workingFileStream.Close();
			if(mutestatus == "true")
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Same pattern as the mute handler, applied to the first Random element.
		/// </summary>
		private void cbxRandom_CheckedChanged(object sender, EventArgs e)
		{
			FileStream workingFileStream = new FileStream(xmlfilepath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
			XmlDocument workingDoc = new XmlDocument();
			workingDoc.XmlResolver = null;
			workingDoc.Load(workingFileStream);
			XmlNodeList Nodelist = workingDoc.GetElementsByTagName("Random");
			if (cbxRandom.Checked)
			{
				Nodelist[0].InnerText = "true";
			}
			else
			{
				Nodelist[0].InnerText = "false";
			}
			workingFileStream.Close();
			File.Delete(xmlfilepath);
			workingFileStream = File.Create(xmlfilepath);
			workingDoc.Save(workingFileStream);
			workingFileStream.Close();
		}

		/// <summary>
		/// The same exact match on "true" as GetMuteStatus, applied to the Random element.
		/// </summary>
		public static bool GetRandomStatus()
		{
			FileStream workingFileStream = new FileStream(xmlfilepath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
			XmlDocument workingDoc = new XmlDocument();
			workingDoc.XmlResolver = null;
			workingDoc.Load(workingFileStream);
			XmlNodeList NodeList = workingDoc.GetElementsByTagName("Random");
			string randomstatus = NodeList[0].InnerText;
			workingFileStream.Close();
			if(randomstatus == "true")
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Lists the text of every FileType element, lowercased, so the duplicate check in
		/// btnAddFileType_Click compares lowercase with lowercase.
		/// </summary>
		private void getFileTypeList()
		{
			this.lbFileTypes.Items.Clear();			
			FileStream workingFileStream = new FileStream(xmlfilepath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
			XmlDocument workingDoc = new XmlDocument();
			workingDoc.XmlResolver = null;
			workingDoc.Load(workingFileStream);
			XmlNodeList workingNodeList = workingDoc.GetElementsByTagName("FileType");
			for (int i = 0; i < workingNodeList.Count; i++)
			{
				lbFileTypes.Items.Add(workingNodeList[i].InnerText.ToLower());
			}
			workingFileStream.Close();
		}

		private void btnRemoveFileType_Click(object sender, System.EventArgs e)
		{
			//check if anything is in the listbox
			if (this.lbFileTypes.SelectedItem != null)
			{
				//remove the selected items
				for(int i = lbFileTypes.SelectedIndices.Count-1;i > -1;i--)
				{
					this.lbFileTypes.Items.RemoveAt(this.lbFileTypes.SelectedIndices[i]);
				}
				UpdateFileTypeListXML();
			}
		}

		private void btnAddFileType_Click(object sender, System.EventArgs e)
		{
			// The new extension is lowercased and compared with each listed entry, so "WMV" counts
			// as a duplicate of "wmv". An empty box adds an empty entry unless one is already
			// listed.
			string ExtensionToAdd = this.txtFileTypeToAdd.Text.ToLower();
			bool ExistInList = false;
			for (int i = 0; i < lbFileTypes.Items.Count; i++)
			{
				if (ExtensionToAdd == lbFileTypes.Items[i].ToString().ToLower())
				{
					ExistInList = true;
				}
			}
			if (!ExistInList)
			{
				lbFileTypes.Items.Add(ExtensionToAdd);
				UpdateFileTypeListXML();
				this.txtFileTypeToAdd.Clear();
			}
			else
			{
				MessageBox.Show("Filetype Already In List.","Video Screen Saver",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}

		private void txtFileTypeToAdd_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Only letters, digits, backspace (8) and delete (127) are accepted. Setting Handled
			// drops any other key, such as a dot.
			if(!char.IsLetterOrDigit(e.KeyChar)&& e.KeyChar != Convert.ToChar(8)&& e.KeyChar != Convert.ToChar(127))
			{
				e.Handled=true;
			}
		}

		#endregion

		#region Private functions
		/// <summary>
		/// The extension is the text after the last dot, lowercased. For example,
		/// "d:\clips\Intro.WMV" gives "wmv". With no dot, LastIndexOf returns -1, so Substring(0)
		/// compares the whole path. The result is true if any FileType entry matches.
		/// </summary>
		private bool CheckIfFileTypeIsValid(string file)
		{
			FileStream workingFileStream = new FileStream(xmlfilepath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
			bool valid = false;
			XmlDocument workingDoc = new XmlDocument();
			workingDoc.XmlResolver = null;
			workingDoc.Load(workingFileStream);
			XmlNodeList Nodelist = workingDoc.GetElementsByTagName("FileType");
				for (int i = 0; i < Nodelist.Count; i++)
				{
					if ((file.Substring(file.LastIndexOf(".") + 1).ToLower() == Nodelist[i].InnerText.ToLower()))
					{
						valid = true;
					}
				}
			workingFileStream.Close();
			return valid;
		}

		/// <summary>
		/// Rebuilds the first SupportedFileTypes element from the list box, one FileType element
		/// per item, and then replaces the options file on disk.
		/// </summary>
		private void UpdateFileTypeListXML()
		{
			FileStream workingFileStream = new FileStream(xmlfilepath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
			XmlDocument workingDoc = new XmlDocument();
			workingDoc.XmlResolver = null;
			workingDoc.Load(workingFileStream);
			XmlNode supportedFileTypesNode = workingDoc.GetElementsByTagName("SupportedFileTypes")[0];
			supportedFileTypesNode.RemoveAll();
			for (int i = 0; i < this.lbFileTypes.Items.Count;i++)
			{
				//create the file type node
				XmlNode FiletypeNode = workingDoc.CreateNode(XmlNodeType.Element,"FileType","");
				FiletypeNode.InnerText = this.lbFileTypes.Items[i].ToString();
				//attach the file type node to the supported file types node
				supportedFileTypesNode.AppendChild(FiletypeNode);
			}
			workingFileStream.Close();
			File.Delete(xmlfilepath);
			workingFileStream = File.Create(xmlfilepath);
			workingDoc.Save(workingFileStream);
			workingFileStream.Close();
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(OptionsForm));
			this.ofd = new System.Windows.Forms.OpenFileDialog();
			this.btnFileSelect = new System.Windows.Forms.Button();
			this.btnDone = new System.Windows.Forms.Button();
			this.lbFileTypes = new System.Windows.Forms.ListBox();
			this.lblFileTypes = new System.Windows.Forms.Label();
			this.btnAddFileType = new System.Windows.Forms.Button();
			this.btnRemoveFileType = new System.Windows.Forms.Button();
			this.txtFileTypeToAdd = new System.Windows.Forms.TextBox();
			this.lblFileTypetoAdd = new System.Windows.Forms.Label();
			this.lbPlaylist = new System.Windows.Forms.ListBox();
			this.lblPlaylist = new System.Windows.Forms.Label();
			this.btnRemovePlaylist = new System.Windows.Forms.Button();
			this.chbxMute = new System.Windows.Forms.CheckBox();
			this.btnPlaylistUp = new System.Windows.Forms.Button();
			this.btnPlaylistDown = new System.Windows.Forms.Button();
			this.ttbtnPlaylistUp = new System.Windows.Forms.ToolTip(this.components);
			this.ttbtnPlaylistDown = new System.Windows.Forms.ToolTip(this.components);
			this.cbxRandom = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// ofd
			// 
			this.ofd.Multiselect = true;
			// 
			// btnFileSelect
			// 
			this.btnFileSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnFileSelect.Location = new System.Drawing.Point(344, 32);
			this.btnFileSelect.Name = "btnFileSelect";
			this.btnFileSelect.Size = new System.Drawing.Size(80, 23);
			this.btnFileSelect.TabIndex = 1;
			this.btnFileSelect.Text = "Add File";
			this.btnFileSelect.Click += new System.EventHandler(this.btnFileSelect_Click);
			// 
			// btnDone
			// 
			this.btnDone.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.btnDone.Location = new System.Drawing.Point(176, 376);
			this.btnDone.Name = "btnDone";
			this.btnDone.TabIndex = 3;
			this.btnDone.Text = "Done";
			this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
			// 
			// lbFileTypes
			// 
			this.lbFileTypes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.lbFileTypes.Location = new System.Drawing.Point(16, 208);
			this.lbFileTypes.Name = "lbFileTypes";
			this.lbFileTypes.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.lbFileTypes.Size = new System.Drawing.Size(120, 95);
			this.lbFileTypes.TabIndex = 5;
			// 
			// lblFileTypes
			// 
			this.lblFileTypes.Location = new System.Drawing.Point(8, 184);
			this.lblFileTypes.Name = "lblFileTypes";
			this.lblFileTypes.Size = new System.Drawing.Size(272, 23);
			this.lblFileTypes.TabIndex = 6;
			this.lblFileTypes.Text = "Welvavel\'s AV Screensaver Supported File Types:";
			// 
			// btnAddFileType
			// 
			this.btnAddFileType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAddFileType.Location = new System.Drawing.Point(240, 320);
			this.btnAddFileType.Name = "btnAddFileType";
			this.btnAddFileType.Size = new System.Drawing.Size(112, 23);
			this.btnAddFileType.TabIndex = 7;
			this.btnAddFileType.Text = "Add File Type";
			this.btnAddFileType.Click += new System.EventHandler(this.btnAddFileType_Click);
			// 
			// btnRemoveFileType
			// 
			this.btnRemoveFileType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRemoveFileType.Location = new System.Drawing.Point(144, 208);
			this.btnRemoveFileType.Name = "btnRemoveFileType";
			this.btnRemoveFileType.Size = new System.Drawing.Size(112, 23);
			this.btnRemoveFileType.TabIndex = 8;
			this.btnRemoveFileType.Text = "Remove Selected";
			this.btnRemoveFileType.Click += new System.EventHandler(this.btnRemoveFileType_Click);
			// 
			// txtFileTypeToAdd
			// 
			this.txtFileTypeToAdd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtFileTypeToAdd.Location = new System.Drawing.Point(128, 320);
			this.txtFileTypeToAdd.Name = "txtFileTypeToAdd";
			this.txtFileTypeToAdd.TabIndex = 9;
			this.txtFileTypeToAdd.Text = "";
			this.txtFileTypeToAdd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFileTypeToAdd_KeyPress);
			// 
			// lblFileTypetoAdd
			// 
			this.lblFileTypetoAdd.Location = new System.Drawing.Point(16, 320);
			this.lblFileTypetoAdd.Name = "lblFileTypetoAdd";
			this.lblFileTypetoAdd.Size = new System.Drawing.Size(104, 23);
			this.lblFileTypetoAdd.TabIndex = 10;
			this.lblFileTypetoAdd.Text = "Add New File Type:";
			// 
			// lbPlaylist
			// 
			this.lbPlaylist.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.lbPlaylist.HorizontalScrollbar = true;
			this.lbPlaylist.Location = new System.Drawing.Point(8, 32);
			this.lbPlaylist.Name = "lbPlaylist";
			this.lbPlaylist.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lbPlaylist.ScrollAlwaysVisible = true;
			this.lbPlaylist.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.lbPlaylist.Size = new System.Drawing.Size(288, 95);
			this.lbPlaylist.TabIndex = 11;
			// 
			// lblPlaylist
			// 
			this.lblPlaylist.Location = new System.Drawing.Point(8, 8);
			this.lblPlaylist.Name = "lblPlaylist";
			this.lblPlaylist.Size = new System.Drawing.Size(232, 23);
			this.lblPlaylist.TabIndex = 12;
			this.lblPlaylist.Text = "Current Playlist:";
			// 
			// btnRemovePlaylist
			// 
			this.btnRemovePlaylist.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRemovePlaylist.Location = new System.Drawing.Point(344, 64);
			this.btnRemovePlaylist.Name = "btnRemovePlaylist";
			this.btnRemovePlaylist.Size = new System.Drawing.Size(80, 23);
			this.btnRemovePlaylist.TabIndex = 13;
			this.btnRemovePlaylist.Text = "Remove File";
			this.btnRemovePlaylist.Click += new System.EventHandler(this.btnRemovePlaylist_Click);
			// 
			// chbxMute
			// 
			this.chbxMute.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.chbxMute.Location = new System.Drawing.Point(8, 128);
			this.chbxMute.Name = "chbxMute";
			this.chbxMute.TabIndex = 14;
			this.chbxMute.Text = "Mute Sound";
			this.chbxMute.CheckedChanged += new System.EventHandler(this.chbxMute_CheckedChanged);
			// 
			// btnPlaylistUp
			// 
			this.btnPlaylistUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPlaylistUp.Font = new System.Drawing.Font("Arial Black", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnPlaylistUp.Image = ((System.Drawing.Image)(resources.GetObject("btnPlaylistUp.Image")));
			this.btnPlaylistUp.Location = new System.Drawing.Point(304, 32);
			this.btnPlaylistUp.Name = "btnPlaylistUp";
			this.btnPlaylistUp.Size = new System.Drawing.Size(32, 23);
			this.btnPlaylistUp.TabIndex = 15;
			this.btnPlaylistUp.Click += new System.EventHandler(this.btnPlaylistUp_Click);
			// 
			// btnPlaylistDown
			// 
			this.btnPlaylistDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPlaylistDown.Font = new System.Drawing.Font("Arial Black", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnPlaylistDown.Image = ((System.Drawing.Image)(resources.GetObject("btnPlaylistDown.Image")));
			this.btnPlaylistDown.Location = new System.Drawing.Point(304, 72);
			this.btnPlaylistDown.Name = "btnPlaylistDown";
			this.btnPlaylistDown.Size = new System.Drawing.Size(32, 23);
			this.btnPlaylistDown.TabIndex = 16;
			this.btnPlaylistDown.Click += new System.EventHandler(this.btnPlaylistDown_Click);
			// 
			// cbxRandom
			// 
			this.cbxRandom.Location = new System.Drawing.Point(128, 128);
			this.cbxRandom.Name = "cbxRandom";
			this.cbxRandom.Size = new System.Drawing.Size(128, 24);
			this.cbxRandom.TabIndex = 17;
			this.cbxRandom.Text = "Radomize Playlist";
			this.cbxRandom.CheckedChanged += new System.EventHandler(this.cbxRandom_CheckedChanged);
			// 
			// OptionsForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(432, 414);
			this.Controls.Add(this.cbxRandom);
			this.Controls.Add(this.btnPlaylistDown);
			this.Controls.Add(this.btnPlaylistUp);
			this.Controls.Add(this.chbxMute);
			this.Controls.Add(this.btnRemovePlaylist);
			this.Controls.Add(this.lblPlaylist);
			this.Controls.Add(this.lbPlaylist);
			this.Controls.Add(this.lblFileTypetoAdd);
			this.Controls.Add(this.txtFileTypeToAdd);
			this.Controls.Add(this.btnRemoveFileType);
			this.Controls.Add(this.btnAddFileType);
			this.Controls.Add(this.lblFileTypes);
			this.Controls.Add(this.lbFileTypes);
			this.Controls.Add(this.btnDone);
			this.Controls.Add(this.btnFileSelect);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "OptionsForm";
			this.Text = "Options";
			this.Load += new System.EventHandler(this.OptionsForm_Load);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
