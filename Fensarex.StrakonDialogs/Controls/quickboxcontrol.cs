/*
 * Shows the .fqb favorite files under a root folder as a tree, with a description box and a
 * preview picture beside it, and lets the user create, run, rename, delete and describe favorites
 * and create folders. RebuildTreeView asks Strakon for the current "quickbox" path, and the two
 * ParseDirectory overloads walk that folder recursively, storing each entry's full path in its
 * node Tag, which the later file operations read back. Buttons that need the host only record an
 * Action in _action and signal the host; that work runs when Execute is later called, after which
 * _action returns to Idle. Renames, deletes and new entries change the file system first and then
 * patch the tree in place instead of reloading it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using Fensarex.Imagery;
using Fensarex.StrakonInterfaces.Commands;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonInterfaces.DialogConfiguration;

namespace Fensarex.StrakonDialogs.Controls {
    public partial class QuickBoxControl : Fensarex.DialogsBase.Controls.UserControl, ICollapsingDialog {

        /// <summary>
        /// Extension that marks a file as a favorite: ParseDirectory lists only files with it,
        /// IsFavoriteFile tests node names against it, and new or renamed favorites get it
        /// appended.
        /// </summary>
        static string favoriteFileExtension = ".fqb";
        /// <summary>
        /// Extension of the preview image written by CreateFavoriteIcon; SearchForPicture also
        /// accepts other image extensions, so this one only governs files created here.
        /// </summary>
        static string faviconFileExtension = ".jpg";
        /// <summary>
        /// Root folder of the tree, and the fallback base when GetCurrentDirectory gets no node;
        /// RebuildTreeView reloads it from Strakon each time it runs.
        /// </summary>
        string _rootDir;
        /// <summary>
        /// Data-directory selector hosted in the toolbar; its selected index picks which root
        /// directory the tree shows.
        /// </summary>
        ExtendableComboBox _extendableComboBox;
        /// <summary>
        /// The current operation to be executed.
        /// </summary>
        enum Action { Idle, NewByIdentification, NewByAdministration_Zus, NewByAdministration_Mak, NewByAdministration_Sym, NewByAdministration_Det, NewByAdministration_Ebt,
                    NewByAdministration_Abb, NewByAdministration_Opening, Insert, Delete, Save, CreateIcon }

        /// <summary>
        /// The explicit numbers are what NewByAdministration passes as an int to
        /// CreateFavoriteByAdministration, so the values must stay as they are, not just the names.
        /// </summary>
        enum Administration { Programm = 1, Macro = 2, Symbol = 3, Detail = 4, Part = 5, Derivation = 6, Opening = 7 }

        /// <summary>
        /// Pending host operation, set by a click handler and consumed and reset by Execute; it
        /// stays Idle between operations.
        /// </summary>
        Action _action;

        /// <summary>
        /// Raised just before this control shows a modal message, through FireDialogOpened.
        /// </summary>
        public event EventHandler DialogOpened;


        /// <summary>
        /// InitializeComponent must run first, because InitializeExtendableComboBox adds its host
        /// item to the _toolBar created there.
        /// </summary>
        public QuickBoxControl() {
            InitializeComponent();
            InitializeExtendableComboBox();
            base.ResizeRedraw = true;
        }


        /// <summary>
        /// Initialize the dialog
        /// </summary>
        /// <param name="synonym"> Envirionment Variable (Synonym) as look up help</param>
        /// <param name="rootDirectory">Absolute path of the environment variable</param>
        public void Initialize(string synonym, string rootDirectory) {
            // RebuildTreeView replaces _rootDir with the path Strakon reports for "quickbox", so
            // the tree reflects that path rather than the argument as given.
            _rootDir = rootDirectory;
            RebuildTreeView();

            // The image order below fixes the indices used elsewhere: 0 and 1 are the collapsed
            // and expanded folder images set by ParseDirectory, AfterCollapse and AfterExpand, and
            // 2 to 23 are the command images returned by GetNodeIcon. Adding or reordering entries
            // shifts those indices.
            _treeView.ImageList = new ImageList();
            _treeView.ImageList.Images.Add(Images.GetIcon(IconId16X16.HotSwapZearchiv16));          //treeview index for 0
            _treeView.ImageList.Images.Add(Images.GetIcon(IconId16X16.Einlegen16));                 //treeview index for 1
            _treeView.ImageList.Images.Add(Images.GetIcon(IconId16X16.Assemblierung16));            //treeview index for 2 
            _treeView.ImageList.Images.Add(Images.GetIcon(IconId16X16.Auspacken16));                //treeview index for 3 
            _treeView.ImageList.Images.Add(Images.GetIcon(IconId16X16.AktuellesZeichenblatt16));    //treeview index for 4 
            _treeView.ImageList.Images.Add(Images.GetIcon(IconId16X16.Baustein16));                 //treeview index for 5 
            _treeView.ImageList.Images.Add(Images.GetIcon(IconId16X16.Befehlshaefte16));            //treeview index for 6 
            _treeView.ImageList.Images.Add(Images.GetIcon(IconId16X16.Bestueckung16));              //treeview index for 7 
            _treeView.ImageList.Images.Add(Images.GetIcon(IconId16X16.Bildbearbeitung16));          //treeview index for 8 
            _treeView.ImageList.Images.Add(Images.GetIcon(IconId16X16.Bildreader16));               //treeview index for 9 
            _treeView.ImageList.Images.Add(Images.GetIcon(IconId16X16.Bildschirmkopie16));          //treeview index for 10 
            _treeView.ImageList.Images.Add(Images.GetIcon(IconId16X16.Block16));                    //treeview index for 11 
            _treeView.ImageList.Images.Add(Images.GetIcon(IconId16X16.Brenner16));                  //treeview index for 12 
            _treeView.ImageList.Images.Add(Images.GetIcon(IconId16X16.Brille16));                   //treeview index for 13 
            _treeView.ImageList.Images.Add(Images.GetIcon(IconId16X16.Browse16));                   //treeview index for 14 
            _treeView.ImageList.Images.Add(Images.GetIcon(IconId16X16.Browser16));                  //treeview index for 15 
            _treeView.ImageList.Images.Add(Images.GetIcon(IconId16X16.Brushes16));                  //treeview index for 16 
            _treeView.ImageList.Images.Add(Images.GetIcon(IconId16X16.Cancel16));                   //treeview index for 17 
            _treeView.ImageList.Images.Add(Images.GetIcon(IconId16X16.Containerschiff16));          //treeview index for 18 
            _treeView.ImageList.Images.Add(Images.GetIcon(IconId16X16.Cutter16));                   //treeview index for 19 
            _treeView.ImageList.Images.Add(Images.GetIcon(IconId16X16.Deskshare16));                //treeview index for 20 
            _treeView.ImageList.Images.Add(Images.GetIcon(IconId16X16.Drahtbilder16));              //treeview index for 21 
            _treeView.ImageList.Images.Add(Images.GetIcon(IconId16X16.Einlesen16));                 //treeview index for 22 
            _treeView.ImageList.Images.Add(Images.GetIcon(IconId16X16.Endprodukte16));              //treeview index for 23 

            _treeView.ImageList.ColorDepth = ColorDepth.Depth32Bit;

            // Starts on the first top-level node, or clears the selection when the folder held no
            // favorites or subfolders.
            _treeView.SelectedNode = _treeView.Nodes.Count > 0 ? _treeView.Nodes[0] : null;
            _description.Enabled = false;

            _action = Action.Idle;
        }


        /// <summary>
        /// Builds the data-directory combo box in code and wraps it in a ToolStripControlHost,
        /// because a ToolStrip can only hold ToolStripItems.
        /// </summary>
        private void InitializeExtendableComboBox() {
            this.SuspendLayout();
            _extendableComboBox = new ExtendableComboBox();
            _extendableComboBox.Width = 115;
            _extendableComboBox.DropDownWidth = _extendableComboBox.Width;
            _extendableComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            _extendableComboBox.DataProvider = new DataDirectoryComboBoxDataProvider("quickbox");
            // The initial index is taken from the provider's active entry before the
            // SelectedIndexChanged handler is attached, so this first selection does not call
            // SetAllSynonyms or rebuild the tree.
            _extendableComboBox.SelectedIndex = (_extendableComboBox.DataProvider as DataDirectoryComboBoxDataProvider).ActiveIndex;
            _extendableComboBox.SelectedIndexChanged += extendableComboBox_SelectedIndexChanged;
            _extendableComboBox.Margin = new Padding(0);     // _extendableComboBox is used inside of a ToolStrip, which will automatically adjust the Margin property 
            ToolStripControlHost tsc = new ToolStripControlHost(_extendableComboBox) {
                AutoSize = false, Margin = new Padding(0)
            };
            _toolBar.Items.Add(tsc);
            this.ResumeLayout();
        }


        /// <summary>
        /// Switches the tree to another data directory: reads the parallel synonym and
        /// root-directory arrays from the provider and writes them all back to Strakon with the
        /// chosen entry active. The active index passed to Strakon is one-based, so combo index 0
        /// becomes 1. RebuildTreeView then re-reads the root from Strakon.
        /// </summary>
        private void extendableComboBox_SelectedIndexChanged(object sender, EventArgs e) {
            string[] synomyms, rootDirectories;
            (_extendableComboBox.DataProvider as DataDirectoryComboBoxDataProvider).GetArrays(out synomyms, out rootDirectories);
            _rootDir = rootDirectories[_extendableComboBox.SelectedIndex];
            global::Fensarex.StrakonInterfaces.Services.Strakon.SetAllSynonyms("quickbox", synomyms, rootDirectories, _extendableComboBox.SelectedIndex + 1);

            RebuildTreeView();
        }


        /// <summary>
        /// Tells favorites from folders by the extension of the node Name; ParseDirectory and
        /// InsertFavoriteNode set a favorite's Name to its file name including ".fqb", while folder
        /// nodes get the plain folder name. The comparison is case-sensitive.
        /// </summary>
        static bool IsFavoriteFile(TreeNode node) {
            return Path.GetExtension(node.Name).CompareTo(favoriteFileExtension) == 0;
        }


        /// <summary>
        /// Returns the node Tag, which holds the full path for folder nodes as well as favorites,
        /// so callers use it for both.
        /// </summary>
        static string GetFavoritePath(TreeNode node) {
            return (string)node.Tag;
        }


        /// <summary>
        /// Gives the folder a new entry should go into: the node's own path if it is a directory,
        /// otherwise the directory that holds the file. With no node it uses _rootDir. The path
        /// must exist, because File.GetAttributes throws for a missing path.
        /// </summary>
        string GetCurrentDirectory(TreeNode node) {
            string directory;
            string path = node != null ? GetFavoritePath(node) : _rootDir;

            if ((File.GetAttributes(path) & FileAttributes.Directory) == FileAttributes.Directory)
                directory = path;
            else
                directory = Path.GetDirectoryName(path);

            return directory;
        }


        /// <summary>
        /// Full reload: refreshes _rootDir from Strakon, clears all nodes, refills them from disk
        /// and sorts them alphabetically. Selection, expansion and any unsaved description edit are
        /// not kept.
        /// </summary>
        void RebuildTreeView() {
            Strakon.GetSystemPath(true, "quickbox", null, out _rootDir);

            _treeView.Nodes.Clear();
            _treeView.BeginUpdate();
            ParseDirectory(_rootDir, _treeView.Nodes);
            _treeView.Sort();
            _treeView.EndUpdate();
        }


        /// <summary>
        /// Hidden from the designer property grid; it passes straight through to the split
        /// container between the tree and the detail panel.
        /// </summary>
        [Browsable(false)]
        public int SplitterDistance {
            get { return this._splitContainer.SplitterDistance; }
            set {
                this._splitContainer.SplitterDistance = value;
            }
        }


        /// <summary>
        /// Assigns the runtime images to the toolbar and the detail panel once the control loads,
        /// and starts the picture box on the "no image" picture.
        /// </summary>
        private void QuickBoxControl_Load(object sender, EventArgs e) {
            _pictureBox.Image = Images.GetImage(MiscImageId.NoImageAvailable60);
            _newByIdentification.Image = Images.GetIcon(IconId16X16.NewFavoriteByIdentification16);
            _newByAdministration.Image = Images.GetIcon(IconId16X16.NewFavoriteByAdministration16);
            _insert.Image = Images.GetIcon(IconId16X16.InsertFavorite16);
            _delete.Image = Images.GetIcon(IconId16X16.DeleteFavorite16);
            _save.Image = Images.GetIcon(IconId12X12.LoadFloppenDiskKlein12);
            _refresh.Image = Images.GetIcon(IconId20X20.ButtonRefresh);
            new ToolTip() { ShowAlways = true }.SetToolTip(_save, QuickBoxControlStrings.SaveDescription);
            _createDirectory.Image = Images.GetIcon(IconId16X16.FolderAdd16);
            _createFavoriteIcon.Image = Images.GetIcon(IconId16X16.CreateFavoriteIcon16);
        }


        /// <summary>
        /// Adds a tree node for a favorite that was just created on disk at favoritePath. Its icon
        /// comes from the favorite's function name, and it is placed beside the selected favorite,
        /// inside the selected folder, or at the top level when nothing is selected. This matches
        /// where GetCurrentDirectory put the file.
        /// </summary>
        void InsertFavoriteNode(TreeNode node, string favoritePath) {
            string name = Path.GetFileNameWithoutExtension(favoritePath);

            FavoriteData favoriteData = new FavoriteData() {
                FavoriteType = "",
                Description = ""
            };
            // Fills favoriteData from the file; FavoriteType and Description start empty so they
            // hold defined values when the file does not provide them.
            Strakon2.GetFavoriteData(favoritePath, ref favoriteData);
            int iconIndex = GetNodeIcon(favoriteData.FunctionName);

            TreeNode favorite = new TreeNode(name, iconIndex, iconIndex) {
                Name = name + favoriteFileExtension
            };

            TreeNodeCollection nodes;
            if (node == null) {
                nodes = _treeView.Nodes;
            } else if (IsFavoriteFile(node)) {
                nodes = node.Parent != null ? node.Parent.Nodes : _treeView.Nodes;
            } else {
                nodes = node.Nodes;
            }
            nodes.Add(favorite);

            _description.Text = favoriteData.Description;
            favorite.ToolTipText = favoriteData.Description;
            favorite.Tag = favoritePath;
            _treeView.SelectedNode = favorite;
            // Label editing is switched on and started at once so the user can replace the default
            // "new favorite" name; the rename runs through _treeView_AfterLabelEdit.
            _treeView.LabelEdit = true;
            favorite.BeginEdit();
        }


        /// <summary>
        /// Runs from Execute: builds a default name in the current folder, makes it unique, and
        /// only adds a tree node when Strakon reports that the favorite was created. Strakon may
        /// change the path through the ref argument, and the node uses whatever path comes back.
        /// </summary>
        void NewByIdentification() {
            string favoritePath = Path.Combine(GetCurrentDirectory(_treeView.SelectedNode), Strings.NewFavorite + favoriteFileExtension);
            FileCheckForExistance(ref favoritePath);
            if (Strakon2.CreateFavoriteByIdentification(ref favoritePath)) {
                InsertFavoriteNode(_treeView.SelectedNode, favoritePath);
            }
        }


        /// <summary>
        /// Same flow as NewByIdentification, but the favorite is created from the administration
        /// kind passed in as its enum number.
        /// </summary>
        void NewByAdministration(Administration administration) {
            string favoritePath = Path.Combine(GetCurrentDirectory(_treeView.SelectedNode), Strings.NewFavorite + favoriteFileExtension);
            FileCheckForExistance(ref favoritePath);
            if (Strakon2.CreateFavoriteByAdministration(ref favoritePath, (int)administration)) {
                InsertFavoriteNode(_treeView.SelectedNode, favoritePath);
            }
        }


        /// <summary>
        /// Runs from Execute after InsertFavorite has checked that the selected node is a favorite,
        /// and hands its path to Strakon to start.
        /// </summary>
        void Insert() {
            string favoritePath = GetFavoritePath(_treeView.SelectedNode);
            Strakon2.StartFavorite(favoritePath);
        }


        /// <summary>
        /// Asks Strakon for an image of the selected favorite, scales it to fit within 90 pixels on
        /// its longer side, and saves it as a JPEG next to the favorite with the node's name. The
        /// temporary file from Strakon is then deleted, and the picture box shows the new image.
        /// Nothing happens unless a favorite is selected and the returned file exists.
        /// </summary>
        void CreateFavoriteIcon() {
            if (_treeView.SelectedNode != null && IsFavoriteFile(_treeView.SelectedNode)) {
                string currentPath = GetCurrentDirectory(_treeView.SelectedNode);
                if (Strakon2.CreateFavoriteIcon(currentPath, out string filePath)) {
                    if (File.Exists(filePath)) {
                        string targetFilePath = Path.Combine(currentPath, _treeView.SelectedNode.Text + faviconFileExtension);
                        Image oldImage = Image.FromFile(filePath);
                        const int maxX = 90;

                        // The longer side becomes 90 and the other keeps the aspect ratio, for
                        // example 400 x 200 gives 90 x 45 and 150 x 300 gives 45 x 90. The integer
                        // casts truncate.
                        int max = Math.Max(oldImage.Width, oldImage.Height);
                        int newMaxX = (int)(maxX * (double)oldImage.Width / (double)max);
                        int newMaxY = (int)(maxX * (double)oldImage.Height / (double)max);

                        Bitmap bitmap = new Bitmap(newMaxX, newMaxY);

                        Graphics graphics = Graphics.FromImage(bitmap);
                        graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                        // Fills with white first, so transparent areas become white in the JPEG,
                        // which has no alpha channel.
                        graphics.Clear(Color.White);
                        graphics.DrawImage(oldImage, 0, 0, newMaxX, newMaxY);
                        graphics.Dispose();
                        if (File.Exists(targetFilePath)) File.Delete(targetFilePath); // With Image.Save, saving to an existing file raises an exception
                        bitmap.Save(targetFilePath, System.Drawing.Imaging.ImageFormat.Jpeg);

                        // The source image must be disposed before its file is deleted, because
                        // Image.FromFile keeps the file open while the image exists.
                        oldImage.Dispose();
                        File.Delete(filePath);
                        FileStream fileStream = new FileStream(targetFilePath, FileMode.Open, FileAccess.Read);
                        _pictureBox.Image = Image.FromStream(fileStream);
                        fileStream.Close();
                    }
                }
           }
        }


        /// <summary>
        /// Carries out the operation recorded by a click handler, then resets _action to Idle so a
        /// second call does nothing. Actions without a branch here, and Idle, only cause the reset.
        /// </summary>
        public void Execute() {
            if (_action == Action.NewByIdentification) {
                NewByIdentification();
            } else if (_action == Action.NewByAdministration_Zus) {
                NewByAdministration(Administration.Programm);
            } else if (_action == Action.NewByAdministration_Mak) {
                NewByAdministration(Administration.Macro);
            } else if (_action == Action.NewByAdministration_Sym) {
                NewByAdministration(Administration.Symbol);
            } else if (_action == Action.NewByAdministration_Det) {
                NewByAdministration(Administration.Detail);
            } else if (_action == Action.NewByAdministration_Ebt) {
                NewByAdministration(Administration.Part);
            } else if (_action == Action.NewByAdministration_Abb) {
                NewByAdministration(Administration.Derivation);
            } else if (_action == Action.NewByAdministration_Opening) {
                NewByAdministration(Administration.Opening);
            } else if (_action == Action.Insert) {
                Insert();
            } else if (_action == Action.CreateIcon) {
                CreateFavoriteIcon();
            }
            _action = Action.Idle;
        }


        /// <summary>
        /// Adds nodes for one directory level into a tree-level collection: first each .fqb file as
        /// a favorite node, then each subfolder as a folder node with image 0, filled recursively
        /// by the TreeNode overload. A missing directory adds nothing, and files with other
        /// extensions are skipped.
        /// </summary>
        static void ParseDirectory(string dirActual, TreeNodeCollection nodes) {
            if (Directory.Exists(dirActual)) {
                foreach (string filePath in Directory.GetFiles(dirActual)) {
                    string fileName = Path.GetFileName(filePath);
                    if (Path.GetExtension(fileName).CompareTo(favoriteFileExtension) == 0) {
                        FavoriteData favoriteData = new FavoriteData() {
                            FunctionName = "",
                            FavoriteType = "",
                            Description = ""
                        };
                        // The function name read here picks the node icon through GetNodeIcon; a
                        // name that matches no known command gives -1.
                        Strakon2.GetFavoriteData(filePath, ref favoriteData);
                        int iconIndex = GetNodeIcon(favoriteData.FunctionName);
                        TreeNode node = new TreeNode(Path.GetFileNameWithoutExtension(fileName), iconIndex, iconIndex);
                        nodes.Add(node);
                        node.Name = fileName;
                        // Tag stores the full path, which every later file operation on the node
                        // uses.
                        node.Tag = filePath;
                        node.ToolTipText = favoriteData.Description;
                    }
                }

                foreach (string directory in Directory.GetDirectories(dirActual)) {
                    string currentDirectory = Path.GetFileName(directory);
                    string newDir = Path.Combine(dirActual, currentDirectory);

                    TreeNode node = new TreeNode(currentDirectory, 0, 0);
                    nodes.Add(node);
                    node.Name = node.Text;
                    node.Tag = newDir;

                    QuickBoxControl.ParseDirectory(newDir, node);
                }
            }
        }


        /// <summary>
        /// Same walk as the collection overload, but adds into a node's children, so each subfolder
        /// adds one level of nesting.
        /// </summary>
        static void ParseDirectory(string dirActual, TreeNode mainnode) {
            if (Directory.Exists(dirActual)) {
                foreach (string filePath in Directory.GetFiles(dirActual)) {
                    string fileName = Path.GetFileName(filePath);
                    if (Path.GetExtension(fileName).CompareTo(favoriteFileExtension) == 0) {
                        FavoriteData favoriteData = new FavoriteData() {
                            FunctionName = "",
                            FavoriteType = "",
                            Description = ""
                        };
                        Strakon2.GetFavoriteData(filePath, ref favoriteData);
                        int iconIndex = GetNodeIcon(favoriteData.FunctionName);
                        TreeNode node = new TreeNode(Path.GetFileNameWithoutExtension(fileName), iconIndex, iconIndex);
                        mainnode.Nodes.Add(node);
                        node.Name = fileName;
                        node.Tag = filePath;
                        node.ToolTipText = favoriteData.Description;
                    }
                }

                foreach (string directory in Directory.GetDirectories(dirActual)) {
                    string currentDirectory = Path.GetFileName(directory);
                    string newDir = Path.Combine(dirActual, currentDirectory);

                    TreeNode node = new TreeNode(currentDirectory, 0, 0);
                    mainnode.Nodes.Add(node);
                    node.Name = node.Text;
                    node.Tag = newDir;

                    QuickBoxControl.ParseDirectory(newDir, node);
                }
            }
        }


        /// <summary>
        /// Like every host-driven button, this only records the action, brings the Strakon window
        /// forward and sends the quick-box event; nothing is created until Execute runs.
        /// </summary>
        private void _newByIdentification_Click(object sender, EventArgs e) {
            _action = Action.NewByIdentification;
            Strakon2.ActivateStrakonWindow(true);
            Strakon.SendQuickBoxEvent();
        }


        private void _newByAdminZus_Click(object sender, EventArgs e) {
            _action = QuickBoxControl.Action.NewByAdministration_Zus;
            Strakon2.ActivateStrakonWindow(true);
            Strakon.SendQuickBoxEvent();
        }


        private void _newByAdminMak_Click(object sender, EventArgs e) {
            _action = Action.NewByAdministration_Mak;
            Strakon2.ActivateStrakonWindow(true);
            Strakon.SendQuickBoxEvent();
        }


        private void _newByAdminSym_Click(object sender, EventArgs e) {
            _action = Action.NewByAdministration_Sym;
            Strakon2.ActivateStrakonWindow(true);
            Strakon.SendQuickBoxEvent();
        }


        private void _newByAdminDet_Click(object sender, EventArgs e) {
            _action = Action.NewByAdministration_Det;
            Strakon2.ActivateStrakonWindow(true);
            Strakon.SendQuickBoxEvent();
        }


        private void _newByAdminEbt_Click(object sender, EventArgs e) {
            _action = Action.NewByAdministration_Ebt;
            Strakon2.ActivateStrakonWindow(true);
            Strakon.SendQuickBoxEvent();
        }


        private void _newByAdminAbb_Click(object sender, EventArgs e) {
            _action = Action.NewByAdministration_Abb;
            Strakon2.ActivateStrakonWindow(true);
            Strakon.SendQuickBoxEvent();
        }


        private void _newByAdminOpening_Click(object sender, EventArgs e) {
            _action = Action.NewByAdministration_Opening;
            Strakon2.ActivateStrakonWindow(true);
            Strakon.SendQuickBoxEvent();
        }


        /// <summary>
        /// Shared by the insert button, the tree double-click and the Return key; folders and an
        /// empty selection are ignored.
        /// </summary>
        void InsertFavorite() {
            if (_treeView.SelectedNode == null)
                return;

            if (IsFavoriteFile(_treeView.SelectedNode)) {
                _action = Action.Insert;
                Strakon2.ActivateStrakonWindow(true);
                Strakon.SendQuickBoxEvent();
            }
        }


        private void _insert_Click(object sender, EventArgs e) {
            InsertFavorite();
        }


        /// <summary>
        /// Raised before each modal message so listeners know a dialog is about to open.
        /// </summary>
        private void FireDialogOpened() {
            this.DialogOpened(this, new EventArgs());
        }


        /// <summary>
        /// Deletes the selected entry after a Yes/No prompt. A favorite's file goes together with
        /// its preview picture of the same base name, and a folder is deleted with everything in
        /// it. The node is removed only after a Yes, and nothing happens when the path is already
        /// gone.
        /// </summary>
        void Delete() {
            if (_treeView.SelectedNode == null)
                return;

            TreeNode node = _treeView.SelectedNode;

            if (IsFavoriteFile(node)) {
                string path = GetFavoritePath(node);

                if (File.Exists(path)) {
                    FireDialogOpened();

                    if (MessageBox.Show(QuickBoxControlStrings.AskForDeleteFavorite, QuickBoxControlStrings.Warning, MessageBoxButtons.YesNo) == DialogResult.Yes) {
                        File.Delete(path);
                        string picture = SearchForPicture(path);
                        if (picture.Length > 0) {
                            File.Delete(picture);
                        }
                        _treeView.Nodes.Remove(node);
                    }
                }
            } else {
                string path = GetCurrentDirectory(node);

                if (Directory.Exists(path)) {
                    FireDialogOpened();

                    if (MessageBox.Show(QuickBoxControlStrings.AskForDeleteDirectory, QuickBoxControlStrings.Warning, MessageBoxButtons.YesNo) == DialogResult.Yes) {
                        Directory.Delete(path, true);
                        _treeView.Nodes.Remove(node);
                    }
                }
            }
        }


        private void _delete_Click(object sender, EventArgs e) {
            Delete();
        }


        /// <summary>
        /// Creates a folder with the default name, made unique, and adds its node at the matching
        /// place. For a selected favorite the folder goes into the favorite's own folder, and the
        /// new node is placed under the favorite's parent node to match. It then starts label
        /// editing so the user can name the folder.
        /// </summary>
        private void _createDirectory_Click(object sender, EventArgs e) {
            TreeNode node = _treeView.SelectedNode;
            string path = Path.Combine(GetCurrentDirectory(node), Strings.NewDirectory);
            DirCheckForExistance(ref path);
            Directory.CreateDirectory(path);
            string name = Path.GetFileName(path);
            TreeNode newNode = new TreeNode(name, 0, 0);
            newNode.Name = name;
            newNode.Tag = path;
            if (node != null && IsFavoriteFile(node)) {
                node = node.Parent;
            }
            if (node != null) {
                node.Nodes.Add(newNode);
                node.Expand();
            } else {
                _treeView.Nodes.Add(newNode);
            }
            _treeView.SelectedNode = newNode;
            _description.Text = " ";
            _pictureBox.Image = Images.GetImage(MiscImageId.NoImageAvailable60);
            _treeView.LabelEdit = true;
            newNode.BeginEdit();
        }


        /// <summary>
        /// Writes the description box back into the selected favorite. All data is read first and
        /// only Description is replaced, so the other fields are written back unchanged; the
        /// tooltip is updated to match.
        /// </summary>
        void _saveDescription() {
            TreeNode node = _treeView.SelectedNode;
            if (node != null && IsFavoriteFile(node)) {
                string favoritePath = GetFavoritePath(node);
                FavoriteData favoriteData = new FavoriteData() {
                    FavoriteType = "",
                    Description = ""
                };
                Strakon2.GetFavoriteData(favoritePath, ref favoriteData);
                favoriteData.Description = _description.Text;
                node.ToolTipText = _description.Text;
                Strakon2.SetFavoriteData(favoritePath, ref favoriteData);
            }
        }


        private void _save_Click(object sender, EventArgs e) {
            _saveDescription();
        }


        /// <summary>
        /// Records CreateIcon for Execute; the toolbar button below takes the same path, and
        /// CreateFavoriteIcon ignores it unless a favorite is selected.
        /// </summary>
        private void _pictureBox_DoubleClick(object sender, EventArgs e) {
            _action = Action.CreateIcon;
            Strakon2.ActivateStrakonWindow(true);
            Strakon.SendQuickBoxEvent();
        }


        private void _createFavoriteIcon_Click(object sender, EventArgs e) {
            _pictureBox_DoubleClick(sender, e);
        }


        private void _refresh_Click(object sender, EventArgs e) {
            RebuildTreeView();
        }


        /// <summary>
        /// Updates the detail panel for the new selection. If the entry is gone from disk,
        /// CheckExistence shows a message and rebuilds the tree, and the handler returns. A
        /// favorite shows its description, enables editing and saving, and shows its picture or the
        /// built-in image for its command; a folder clears and disables the panel.
        /// </summary>
        void _treeView_AfterSelect(object sender, TreeViewEventArgs e) {
            if (IsFavoriteFile(_treeView.SelectedNode)) {
                if (!CheckExistence(_treeView.SelectedNode.Tag.ToString(), true)) {
                    return;
                }
                string favoritePath = GetFavoritePath(_treeView.SelectedNode);
                _treeView.LabelEdit = true;

                FavoriteData favoriteData = new FavoriteData() {
                    FunctionName = "",
                    FavoriteType = "",
                    Description = ""
                };
                Strakon2.GetFavoriteData(favoritePath, ref favoriteData);
                _description.Text = favoriteData.Description;
                _description.Enabled = true;

                // SearchForPicture returns an empty string when no image file exists, and then the
                // built-in image for the favorite's command is used.
                string picture = SearchForPicture(favoritePath);
                if (picture.Length > 0) {
                    FileStream fileStream = new FileStream(picture, FileMode.Open, FileAccess.Read);
                    _pictureBox.Image = Image.FromStream(fileStream);
                    fileStream.Close();
                } else if (picture.Length == 0) {
                    ShowDefaultPicture(favoriteData.FunctionName);
                } else {
                    _pictureBox.Image = Images.GetImage(MiscImageId.NoImageAvailable60);
                }

                _createFavoriteIcon.Enabled = true;
                _save.Enabled = true;
            } else {
                if (!CheckExistence(_treeView.SelectedNode.Tag.ToString(), false)) {
                    return;
                }
                _description.Text = " ";
                _description.Enabled = false;
                _pictureBox.Image = Images.GetImage(MiscImageId.NoImageAvailable60);
                _createFavoriteIcon.Enabled = false;
                _save.Enabled = false;
            }
        }


        /// <summary>
        /// Checks the path as a file for favorites and as a directory for folders. A missing entry
        /// triggers a message and a full tree rebuild, so callers must stop using the old node when
        /// this returns false.
        /// </summary>
        bool CheckExistence(string path, bool isFavoriteFile) {
            bool exists;
            if (isFavoriteFile)
                exists = File.Exists(path);
            else
                exists = Directory.Exists(path);

            if (!exists) {
                FireDialogOpened();
                NotifyDialog.ShowMessage("", QuickBoxControlStrings.EntryNotExist, NotifyButtonSet.Ok);
                RebuildTreeView();
            }
            return exists;
        }


        void _treeView_DoubleClick(object sender, EventArgs e) {
            if (_treeView.SelectedNode == null)
                return;
            _insert_Click(sender, e);
        }


        /// <summary>
        /// F2 starts a rename only after LabelEdit has been switched on, which happens when a
        /// favorite is selected or a new node is created. Return inserts the selected favorite and
        /// Delete removes the selected entry.
        /// </summary>
        void _treeView_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.F2) {
                TreeNode node = _treeView.SelectedNode;
                if (node != null && _treeView.LabelEdit) {
                    node.BeginEdit();
                    return;
                }
            } else if (e.KeyCode == Keys.Return) {
                InsertFavorite();
                return;
            } else if (e.KeyCode == Keys.Delete) {
                Delete();
            }
        }


        /// <summary>
        /// Applies a finished label edit by renaming on disk. Null means the edit ended without a
        /// new label, and names rejected by IsDrawingNameInvalid are refused. The edit is then
        /// cancelled on purpose, because the node text was already set from the final path, which
        /// may carry a " (n)" suffix the typed label lacks.
        /// </summary>
        void _treeView_AfterLabelEdit(object sender, NodeLabelEditEventArgs e) {
            if (e.Label == null) {
                e.CancelEdit = true;
                return;
            }
            if (DrawingDataDlg.IsDrawingNameInvalid(e.Label)) {
                e.CancelEdit = true;
                return;
            }

            if (IsFavoriteFile(e.Node)) {
                string favoritePath = GetFavoritePath(e.Node);

                if (File.Exists(favoritePath)) {
                    string newFavoritePath = Path.Combine(Path.GetDirectoryName(favoritePath), e.Label + favoriteFileExtension);
                    // The uniqueness check is skipped when the new name matches the old one
                    // ignoring case, so a change only in letter case keeps the name typed.
                    if (string.Compare(favoritePath, newFavoritePath, true) != 0) {
                        FileCheckForExistance(ref newFavoritePath);
                    }

                    File.Move(favoritePath, newFavoritePath);
                    string text = Path.GetFileNameWithoutExtension(newFavoritePath);
                    e.Node.Text = text;
                    e.Node.Name = text + favoriteFileExtension;
                    e.Node.Tag = newFavoritePath;

                    // The picture is looked up under the old favorite path. A picture with the new
                    // name is overwritten, so the preview follows the renamed favorite.
                    string picture = SearchForPicture(favoritePath);
                    if (picture.Length > 0) {
                        // The picture box is switched to the built-in image before the file is
                        // moved, so it no longer shows the picture file being moved.
                        _pictureBox.Image = Images.GetImage(MiscImageId.NoImageAvailable60);
                        _pictureBox.ImageLocation = "";
                        string pictureExtension = Path.GetExtension(picture);
                        string newFileName = Path.Combine(Path.GetDirectoryName(newFavoritePath), Path.GetFileNameWithoutExtension(newFavoritePath) + pictureExtension);
                        if (File.Exists(newFileName)) {
                            File.Delete(newFileName);
                        }
                        File.Move(picture, newFileName);
                    }

                    e.CancelEdit = true;

                    // Sorting can move nodes, so the selection is saved and restored around it.
                    TreeNode selectedNode = _treeView.SelectedNode;
                    _treeView.Sort();
                    _treeView.SelectedNode = selectedNode;
                }
            } else {
                string favoriteDirectory = GetCurrentDirectory(e.Node);

                if (Directory.Exists(favoriteDirectory)) {
                    // The new directory keeps the old parent, and only the last path segment
                    // changes to the label.
                    string newFavoriteDirectory = Path.Combine(Path.GetDirectoryName(favoriteDirectory), e.Label);
                    if (string.Compare(favoriteDirectory, newFavoriteDirectory, true) != 0) {
                        DirCheckForExistance(ref newFavoriteDirectory);
                    } else {    // renaming a folder to its existing name with different character casing:
                                // move once to a temporary folder name and rename from there.
                        string tempName = Path.Combine(Path.GetDirectoryName(favoriteDirectory), Path.GetRandomFileName());
                        Directory.Move(favoriteDirectory, tempName);
                        favoriteDirectory = tempName;
                    }

                    Directory.Move(favoriteDirectory, newFavoriteDirectory);
                    e.Node.Text = Path.GetFileName(newFavoriteDirectory);
                    e.Node.Name = Path.GetFileName(newFavoriteDirectory);
                    e.Node.Tag = newFavoriteDirectory;
                    // Descendant Tags still hold the old folder path and must be rebuilt, or later
                    // operations on them would point at paths that no longer exist.
                    UpdateChildPaths(e.Node, newFavoriteDirectory);
                    _treeView.Sort();
                    e.CancelEdit = true;
                }
            }
        }


        /// <summary>
        /// Rewrites each descendant's Tag by joining the parent's new path with the last segment of
        /// the old Tag, level by level. For example, with folder A renamed to B, the child
        /// ".../A/x.fqb" becomes ".../B/x.fqb" and the grandchild ".../A/S/y.fqb" becomes
        /// ".../B/S/y.fqb".
        /// </summary>
        static void UpdateChildPaths(TreeNode parent, string parentPath) {
            foreach (TreeNode child in parent.Nodes) {
                string childPath = Path.Combine(parentPath, Path.GetFileName((string)child.Tag));
                child.Tag = childPath;
                UpdateChildPaths(child, childPath);
            }
        }


        /// <summary>
        /// Checks if file already exists.
        /// If yes  a number in brackets will be added.
        /// If no   nothing will be changed.
        /// </summary>
        /// <param name="favoritePath"></param>
        public static void FileCheckForExistance(ref string favoritePath) {
            // Numbering starts at 2 and always builds on the original base name, so "New.fqb"
            // becomes "New (2).fqb", then "New (3).fqb", and so on. A folder with the candidate
            // name also counts as taken.
            int index = 2;
            string dir = Path.GetDirectoryName(favoritePath);
            string favorite = Path.GetFileNameWithoutExtension(favoritePath);
            while (File.Exists(favoritePath) || Directory.Exists(favoritePath)) {
                favoritePath = Path.Combine(dir, favorite + " (" + index + ")" + favoriteFileExtension);
                index++;
            }
        }


        /// <summary>
        /// Appends " (n)" to the whole path, starting at 2, until neither a folder nor a file has
        /// that name; for example "Folder" becomes "Folder (2)". The path is left alone when it is
        /// free.
        /// </summary>
        static void DirCheckForExistance(ref string directory) {
            int index = 2;
            string pureDirStr = directory;
            while (Directory.Exists(directory) || File.Exists(directory)) {
                directory = pureDirStr + " (" + index + ")";
                index++;
            }
        }


        /// <summary>
        /// changes pictureBox picture to default image.
        /// </summary>
        /// <param name="functionName"></param>
        void ShowDefaultPicture(string functionName) {
            // Stays on the "no image" picture when the function name finds no command or the
            // command number has no case below.
            MiscImageId miscImageId = MiscImageId.NoImageAvailable60;

            Command command;
            Exports.FindCommandById(functionName, out command);
            if (command != null) {
                switch (command.Number) {
                    case 502: miscImageId = MiscImageId.IconCheckerboard;
                        break;
                    case 503: miscImageId = MiscImageId.PachPfadFiltern;
                        break;
                    case 504: miscImageId = MiscImageId.IconClicksamm140x140;
                        break;
                    case 505: miscImageId = MiscImageId.IconDetailUebersicht140x140;
                        break;
                    case 506: miscImageId = MiscImageId.IconEntflechten;
                        break;
                    case 507: miscImageId = MiscImageId.IconFileExplorer140x140;
                        break;
                    case 509: miscImageId = MiscImageId.IconPaketExplorer140x140;
                        break;
                    case 517: miscImageId = MiscImageId.SCHDigitizer;
                        break;
                    case 513: miscImageId = MiscImageId.IconInterCAD;
                        break;
                    case 515: miscImageId = MiscImageId.LayerExplorer140;
                        break;
                    case 514: miscImageId = MiscImageId.BreadboardView;
                        break;
                    case 530: miscImageId = MiscImageId.Farbkreis140x140;
                        break;
                    case 536: miscImageId = MiscImageId.ProjektLadenSpeichern;
                        break;
                    case 508: miscImageId = MiscImageId.SymbolEditor140x140;
                        break;
                    case 523: miscImageId = MiscImageId.Verdrahtung;
                        break;
                    case 541: miscImageId = MiscImageId.Zukunftswerkstatt140x140;
                        break;
                    case 555: miscImageId = MiscImageId.Handbuch140x140;
                        break;
                    case 556: miscImageId = MiscImageId.Faqs140x140;
                        break;
                    case 557: miscImageId = MiscImageId.Markierer;
                        break;
                    case 558: miscImageId = MiscImageId.Hotswap;
                        break;
                    case 574: miscImageId = MiscImageId.Symboltextdatei;
                        break;
                    case 10464: miscImageId = MiscImageId.Endprodukte140x140;
                        break;
                    default:
                        break;
                }
            }
            _pictureBox.Image = Images.GetImage(miscImageId);
        }


        /// <summary>
        /// Finds a preview image with the same base name next to the favorite, trying .png, .jpg,
        /// .jpeg and then .gif, and returns an empty string if none exists. A .png therefore takes
        /// precedence over a .jpg written by CreateFavoriteIcon.
        /// </summary>
        static string SearchForPicture(string favoritePath) {
            string[] extensions = new string[] { ".png", ".jpg", ".jpeg", ".gif" }; // order indicates priority of extensions
            string dir = Path.GetDirectoryName(favoritePath);
            string favorite = Path.GetFileNameWithoutExtension(favoritePath);
            string picture;
            foreach (string extension in extensions) {
                picture = Path.Combine(dir, favorite + extension);
                if (File.Exists(picture)) {
                    return picture;
                }
            }
            return "";
        }


        /// <summary>
        /// Maps the same command numbers as ShowDefaultPicture to ImageList indices 2 to 23, in the
        /// order the images were added in Initialize; for example, command 502 gives index 2. It
        /// returns -1 when no command is found or the number is not listed.
        /// </summary>
        static int GetNodeIcon(string functionName) {
            int icon = -1;

            Command command;
            Exports.FindCommandById(functionName, out command);
            if (command != null) {
                switch (command.Number) {
                    case 502: icon = 2;
                        break;
                    case 503: icon = 3;
                        break;
                    case 504: icon = 4;
                        break;
                    case 505: icon = 5;
                        break;
                    case 506: icon = 6;
                        break;
                    case 507: icon = 7;
                        break;
                    case 509: icon = 8;
                        break;
                    case 513: icon = 9;
                        break;
                    case 515: icon = 10;
                        break;
                    case 530: icon = 11;
                        break;
                    case 536: icon = 12;
                        break;
                    case 508: icon = 13;
                        break;
                    case 523: icon = 14;
                        break;
                    case 514: icon = 15;
                        break;
                    case 517: icon = 16;
                        break;
                    case 541: icon = 17;
                        break;
                    case 555: icon = 18;
                        break;
                    case 556: icon = 19;
                        break;
                    case 557: icon = 20;
                        break;
                    case 558: icon = 21;
                        break;
                    case 574: icon = 22;
                        break;
                    case 10464: icon = 23;
                        break;
                    default:
                        break;
                }
            }
            return icon;
        }


        /// <summary>
        /// Only nodes with children can collapse or expand, and in this tree those are folders, so
        /// these two handlers switch folder nodes between image 0 and image 1.
        /// </summary>
        void _treeView_AfterCollapse(object sender, TreeViewEventArgs e) {
            e.Node.ImageIndex = 0;
            e.Node.SelectedImageIndex = 0;
        }


        void _treeView_AfterExpand(object sender, TreeViewEventArgs e) {
            e.Node.ImageIndex = 1;
            e.Node.SelectedImageIndex = 1;
        }


        /// <summary>
        /// Pressing Enter in the description box saves it, the same as the save button.
        /// </summary>
        void _description_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == '\r') {
                _saveDescription();
            }
        }
    }
}
