/*
 * The main MDI window builds its menus, toolbar and status bar, labels them from the shared
 * SlotMap text table, and drives the shared SensorData state through file load and save, device
 * read and write dialogs, and child editor windows. On load it restores saved settings and the
 * port list, then registers SetFile as SensorData's ready handler. RunApp then resets the data and
 * raises ready, so SetFile picks a fresh file name, refreshes the status bar and opens the channel
 * editor. Most file and device commands first pass Confirm and call SensorData.NotifyUpdate. Saved
 * files hold the frames followed by a short trailer with the model code and band name.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Jo.App.Properties;
using Anonym.Register;
using Anonym.IO.Ports.Protocol_v1;

public sealed class MainForm : Form {
    #region Field
    System.ComponentModel.IContainer components;
    System.Windows.Forms.Panel MainPanel;
    System.Windows.Forms.Panel SendDataPanel;
    System.Windows.Forms.ToolStrip ToolStrip;
    System.Windows.Forms.MenuStrip MenuStrip;
    System.Windows.Forms.StatusStrip StatusStrip;
    System.Windows.Forms.ToolStripMenuItem FileToolStripMenuItem;
    System.Windows.Forms.ToolStripMenuItem EditToolStripMenuItem;
    System.Windows.Forms.ToolStripMenuItem SetupToolStripMenuItem;
    System.Windows.Forms.ToolStripMenuItem CPUToolStripMenuItem;
    System.Windows.Forms.ToolStripMenuItem SettingsToolStripMenuItem;
    System.Windows.Forms.ToolStripMenuItem ViewToolStripMenuItem;
    System.Windows.Forms.ToolStripMenuItem HelpToolStripMenuItem;
    System.Windows.Forms.ToolStripMenuItem NewToolStripMenuItem;
    System.Windows.Forms.ToolStripMenuItem OpenToolStripMenuItem;
    System.Windows.Forms.ToolStripSeparator ToolStripSeparator1;
    System.Windows.Forms.ToolStripMenuItem SaveToolStripMenuItem;
    System.Windows.Forms.ToolStripMenuItem SaveAsToolStripMenuItem;
    System.Windows.Forms.ToolStripSeparator PrintSeparator;
    System.Windows.Forms.ToolStripMenuItem PrintToolStripMenuItem;
    System.Windows.Forms.ToolStripMenuItem PrintPreviewToolStripMenuItem;
    System.Windows.Forms.ToolStripSeparator ToolStripSeparator2;
    System.Windows.Forms.ToolStripMenuItem ExitToolStripMenuItem;
    System.Windows.Forms.ToolStripMenuItem ModelRangeToolStripMenuItem;
    System.Windows.Forms.ToolStripMenuItem OptionsToolStripMenuItem;
    System.Windows.Forms.ToolStripMenuItem ReadToolStripMenuItem;
    System.Windows.Forms.ToolStripMenuItem WriteToolStripMenuItem;
    System.Windows.Forms.ToolStripMenuItem LanguageToolStripMenuItem;
    System.Windows.Forms.ToolStripMenuItem TurkishToolStripMenuItem;
    System.Windows.Forms.ToolStripMenuItem EnglishToolStripMenuItem;
    System.Windows.Forms.ToolStripMenuItem PortChangeToolStripMenuItem;
    System.Windows.Forms.ToolStripMenuItem ToolbarToolStripMenuItem;
    System.Windows.Forms.ToolStripMenuItem StatusBarToolStripMenuItem;
    System.Windows.Forms.ToolStripMenuItem FormsToolStripMenuItem;
    System.Windows.Forms.ToolStripMenuItem AboutToolStripMenuItem;
    System.Windows.Forms.ToolStripButton ToolStripNew;
    System.Windows.Forms.ToolStripButton ToolStripOpen;
    System.Windows.Forms.ToolStripButton ToolStripSave;
    System.Windows.Forms.ToolStripSeparator ToolStripSeparator5;
    System.Windows.Forms.ToolStripButton ToolStripPrint;
    System.Windows.Forms.ToolStripSeparator ToolStripSeparator4;
    System.Windows.Forms.ToolStripButton ToolStripForms;
    System.Windows.Forms.ToolStripButton ToolStripWrite;
    System.Windows.Forms.ToolStripStatusLabel PortStatusLabel;
    System.Windows.Forms.ToolStripStatusLabel ModelStatusLabel;
    System.Windows.Forms.ToolStripStatusLabel LimitsStatusLabel;
    System.Windows.Forms.ToolStripStatusLabel SpringStatusLabel;
    System.Windows.Forms.ToolStripButton ToolStripRead;
    System.Windows.Forms.ToolStripMenuItem WindowToolStripMenuItem;
    System.Windows.Forms.ToolStripMenuItem CascadeToolStripMenuItem;
    System.Windows.Forms.ToolStripMenuItem VerticalToolStripMenuItem;
    System.Windows.Forms.ToolStripMenuItem HorizontalToolStripMenuItem;
    System.Windows.Forms.ToolStripMenuItem MinimizeToolStripMenuItem;
    System.Windows.Forms.ToolStripSeparator WindowSeparator1;
    System.Windows.Forms.ToolStripMenuItem CloseAllToolStripMenuItem;
    System.Windows.Forms.ToolStripSeparator WindowSeparator2;
    System.Windows.Forms.ToolStripMenuItem ChannelsToolStripMenuItem;
    System.Windows.Forms.ToolStripSeparator ToolStripSeparator3;
    System.Windows.Forms.ToolStripMenuItem WarrantyToolStripMenuItem;
    System.Windows.Forms.ToolStripMenuItem LicenseToolStripMenuItem;
    System.Windows.Forms.ToolStripMenuItem DeviceToolStripMenuItem;
    System.Windows.Forms.ToolStripMenuItem LimitsToolStripMenuItem;
    System.Windows.Forms.ToolStripButton ToolStripLimits;
    System.Windows.Forms.ToolStripMenuItem WriteFPGAToolStripMenu;

    /// <summary>
    /// Message shown when an opened file fails its checks; LoadLanguage sets it from SlotMap.
    /// </summary>
    string RegisOpenMsg;
    /// <summary>
    /// Prompt text that ConfirmSave shows; LoadLanguage sets it.
    /// </summary>
    string SaveChanges;
    /// <summary>
    /// Base window title; LoadText appends it after the file name.
    /// </summary>
    string Welcome;
    /// <summary>
    /// Per-user folder for data files. SetFile builds it once from the application-data folder plus
    /// company and product names, and the file dialogs also start there.
    /// </summary>
    string ApplicationDataPath;
    /// <summary>
    /// The single channel editor child, reused until it has been disposed.
    /// </summary>
    ChannelEditorForm ChannelForm;
    /// <summary>
    /// The single options child, reused the same way as ChannelForm.
    /// </summary>
    OptionsForm SettingsForm;
    /// <summary>
    /// Full path that Serialize writes to. SetFile sets it to an unused numbered name, and
    /// Deserialize and PreSaveAs replace it.
    /// </summary>
    string CurrentFile = string.Empty;
    /// <summary>
    /// BuildFrames runs on it before Serialize writes SensorData.Frames, and RefreshFrames runs
    /// after Deserialize has filled them.
    /// </summary>
    FrameBuilder Builder = new FrameBuilder();
    #endregion
    #region Constructor

    /// <summary>
    /// Only creates the controls. Texts, settings and data are applied later, in OnLoad.
    /// </summary>
    public MainForm() { InitializeComponent(); }

    #endregion
    #region Dispose
    protected override void Dispose(bool disposing) {
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    #endregion
    #region InitializeComponent
    /// <summary>
    /// Designer tarafından oluşturulan kodu doldur.
    /// </summary>
    private void InitializeComponent() {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
        this.MainPanel = new System.Windows.Forms.Panel();
        this.ToolStrip = new System.Windows.Forms.ToolStrip();
        this.ToolStripNew = new System.Windows.Forms.ToolStripButton();
        this.ToolStripOpen = new System.Windows.Forms.ToolStripButton();
        this.ToolStripSave = new System.Windows.Forms.ToolStripButton();
        this.ToolStripPrint = new System.Windows.Forms.ToolStripButton();
        this.ToolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
        this.ToolStripRead = new System.Windows.Forms.ToolStripButton();
        this.ToolStripWrite = new System.Windows.Forms.ToolStripButton();
        this.ToolStripLimits = new System.Windows.Forms.ToolStripButton();
        this.ToolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
        this.ToolStripForms = new System.Windows.Forms.ToolStripButton();
        this.MenuStrip = new System.Windows.Forms.MenuStrip();
        this.FileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.NewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.OpenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.SaveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.SaveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.PrintSeparator = new System.Windows.Forms.ToolStripSeparator();
        this.PrintToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.PrintPreviewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.ToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.ExitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.EditToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.ModelRangeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.SetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.ChannelsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.ToolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
        this.OptionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.CPUToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.ReadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.WriteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.DeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.LimitsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.WriteFPGAToolStripMenu = new System.Windows.Forms.ToolStripMenuItem();
        this.SettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.PortChangeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.LanguageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.TurkishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.EnglishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.ViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.ToolbarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.StatusBarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.WindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.CascadeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.VerticalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.HorizontalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.MinimizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.WindowSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.CloseAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.WindowSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.HelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.FormsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.AboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.WarrantyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.LicenseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.SendDataPanel = new System.Windows.Forms.Panel();
        this.StatusStrip = new System.Windows.Forms.StatusStrip();
        this.PortStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
        this.ModelStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
        this.LimitsStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
        this.SpringStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
        this.MainPanel.SuspendLayout();
        this.ToolStrip.SuspendLayout();
        this.MenuStrip.SuspendLayout();
        this.SendDataPanel.SuspendLayout();
        this.StatusStrip.SuspendLayout();
        this.SuspendLayout();
        // 
        // MainPanel
        // 
        this.MainPanel.AutoSize = true;
        this.MainPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.MainPanel.Controls.Add(this.ToolStrip);
        this.MainPanel.Controls.Add(this.MenuStrip);
        this.MainPanel.Dock = System.Windows.Forms.DockStyle.Top;
        this.MainPanel.Location = new System.Drawing.Point(0, 0);
        this.MainPanel.Name = "MainPanel";
        this.MainPanel.Size = new System.Drawing.Size(769, 49);
        this.MainPanel.TabIndex = 0;
        // 
        // ToolStrip
        // 
        this.ToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.ToolStripNew,
        this.ToolStripOpen,
        this.ToolStripSave,
        this.ToolStripPrint,
        this.ToolStripSeparator5,
        this.ToolStripRead,
        this.ToolStripWrite,
        this.ToolStripLimits,
        this.ToolStripSeparator4,
        this.ToolStripForms});
        this.ToolStrip.Location = new System.Drawing.Point(0, 24);
        this.ToolStrip.Name = "ToolStrip";
        this.ToolStrip.Size = new System.Drawing.Size(769, 25);
        this.ToolStrip.TabIndex = 1;
        this.ToolStrip.Text = "toolStrip1";
        // 
        // ToolStripNew
        // 
        this.ToolStripNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.ToolStripNew.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripNew.Image")));
        this.ToolStripNew.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.ToolStripNew.Name = "ToolStripNew";
        this.ToolStripNew.Size = new System.Drawing.Size(23, 22);
        this.ToolStripNew.Text = "&New";
        this.ToolStripNew.Click += new System.EventHandler(OnNew);
        // 
        // ToolStripOpen
        // 
        this.ToolStripOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.ToolStripOpen.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripOpen.Image")));
        this.ToolStripOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.ToolStripOpen.Name = "ToolStripOpen";
        this.ToolStripOpen.Size = new System.Drawing.Size(23, 22);
        this.ToolStripOpen.Text = "&Open";
        this.ToolStripOpen.Click += new System.EventHandler(OnOpen);
        // 
        // ToolStripSave
        // 
        this.ToolStripSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.ToolStripSave.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripSave.Image")));
        this.ToolStripSave.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.ToolStripSave.Name = "ToolStripSave";
        this.ToolStripSave.Size = new System.Drawing.Size(23, 22);
        this.ToolStripSave.Text = "&Save";
        this.ToolStripSave.Click += new System.EventHandler(OnSave);
        // 
        // ToolStripPrint
        // 
        this.ToolStripPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.ToolStripPrint.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripSaveAs.Image")));
        this.ToolStripPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.ToolStripPrint.Name = "ToolStripSaveAs";
        this.ToolStripPrint.Size = new System.Drawing.Size(23, 22);
        this.ToolStripPrint.Text = StringLookup.Get(-592392880);
        this.ToolStripPrint.Click += new System.EventHandler(OnPrint);
        // 
        // ToolStripSeparator5
        // 
        this.ToolStripSeparator5.Name = "ToolStripSeparator5";
        this.ToolStripSeparator5.Size = new System.Drawing.Size(6, 25);
        // 
        // ToolStripRead
        // 
        this.ToolStripRead.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
        this.ToolStripRead.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.ToolStripRead.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.ToolStripRead.Name = "ToolStripRead";
        this.ToolStripRead.Size = new System.Drawing.Size(23, 22);
        this.ToolStripRead.Text = "R";
        this.ToolStripRead.ToolTipText = "Read";
        this.ToolStripRead.Click += new System.EventHandler(OnRead);
        // 
        // ToolStripWrite
        // 
        this.ToolStripWrite.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
        this.ToolStripWrite.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.ToolStripWrite.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.ToolStripWrite.Name = "ToolStripWrite";
        this.ToolStripWrite.Size = new System.Drawing.Size(26, 22);
        this.ToolStripWrite.Text = "WR";
        this.ToolStripWrite.ToolTipText = "Write";
        this.ToolStripWrite.Click += new System.EventHandler(OnWrite);
        // 
        // ToolStripLimits
        // 
        this.ToolStripLimits.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
        this.ToolStripLimits.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.ToolStripLimits.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.ToolStripLimits.Name = "ToolStripLimits";
        this.ToolStripLimits.Size = new System.Drawing.Size(23, 22);
        this.ToolStripLimits.Text = "L";
        this.ToolStripLimits.ToolTipText = "Limits";
        this.ToolStripLimits.Click += new System.EventHandler(OnLimits);
        // 
        // ToolStripSeparator4
        // 
        this.ToolStripSeparator4.Name = "ToolStripSeparator4";
        this.ToolStripSeparator4.Size = new System.Drawing.Size(6, 25);
        this.ToolStripSeparator4.Visible = false;
        // 
        // ToolStripForms
        // 
        this.ToolStripForms.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.ToolStripForms.Enabled = false;
        this.ToolStripForms.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripForms.Image")));
        this.ToolStripForms.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.ToolStripForms.Name = "ToolStripForms";
        this.ToolStripForms.Size = new System.Drawing.Size(23, 22);
        this.ToolStripForms.Text = "Forms";
        this.ToolStripForms.Visible = false;
        this.ToolStripForms.Click += new System.EventHandler(OnForms);
        // 
        // MenuStrip
        // 
        this.MenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.FileToolStripMenuItem,
        this.EditToolStripMenuItem,
        this.SetupToolStripMenuItem,
        this.CPUToolStripMenuItem,
        this.SettingsToolStripMenuItem,
        this.ViewToolStripMenuItem,
        this.WindowToolStripMenuItem,
        this.HelpToolStripMenuItem});
        this.MenuStrip.Location = new System.Drawing.Point(0, 0);
        this.MenuStrip.MdiWindowListItem = this.WindowToolStripMenuItem;
        this.MenuStrip.Name = "MenuStrip";
        this.MenuStrip.Size = new System.Drawing.Size(769, 24);
        this.MenuStrip.TabIndex = 0;
        this.MenuStrip.TabStop = true;
        this.MenuStrip.Text = "menuStrip1";
        // 
        // FileToolStripMenuItem
        // 
        this.FileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.NewToolStripMenuItem,
        this.OpenToolStripMenuItem,
        this.ToolStripSeparator1,
        this.SaveToolStripMenuItem,
        this.SaveAsToolStripMenuItem,
        this.PrintSeparator,
        this.PrintToolStripMenuItem,
        this.PrintPreviewToolStripMenuItem,
        this.ToolStripSeparator2,
        this.ExitToolStripMenuItem});
        this.FileToolStripMenuItem.Name = "FileToolStripMenuItem";
        this.FileToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
        this.FileToolStripMenuItem.Text = "&File";
        // 
        // NewToolStripMenuItem
        // 
        this.NewToolStripMenuItem.Name = "NewToolStripMenuItem";
        this.NewToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
        this.NewToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
        this.NewToolStripMenuItem.Text = "&New";
        this.NewToolStripMenuItem.Click += new System.EventHandler(OnNew);
        // 
        // OpenToolStripMenuItem
        // 
        this.OpenToolStripMenuItem.Name = "OpenToolStripMenuItem";
        this.OpenToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
        this.OpenToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
        this.OpenToolStripMenuItem.Text = "&Open";
        this.OpenToolStripMenuItem.Click += new System.EventHandler(OnOpen);
        // 
        // ToolStripSeparator1
        // 
        this.ToolStripSeparator1.Name = "ToolStripSeparator1";
        this.ToolStripSeparator1.Size = new System.Drawing.Size(150, 6);
        // 
        // SaveToolStripMenuItem
        // 
        this.SaveToolStripMenuItem.Name = "SaveToolStripMenuItem";
        this.SaveToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
        this.SaveToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
        this.SaveToolStripMenuItem.Text = "&Save";
        this.SaveToolStripMenuItem.Click += new System.EventHandler(OnSave);
        // 
        // SaveAsToolStripMenuItem
        // 
        this.SaveAsToolStripMenuItem.Name = "SaveAsToolStripMenuItem";
        this.SaveAsToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
        this.SaveAsToolStripMenuItem.Text = "Save &As";
        this.SaveAsToolStripMenuItem.Click += new System.EventHandler(OnSaveAs);
        // 
        // PrintSeparator
        // 
        this.PrintSeparator.Name = StringLookup.Get(-592391304);
        this.PrintSeparator.Size = new System.Drawing.Size(150, 6);
        // 
        // PrintToolStripMenuItem
        // 
        this.PrintToolStripMenuItem.Name = StringLookup.Get(-592391342);
        this.PrintToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
        this.PrintToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
        this.PrintToolStripMenuItem.Text = StringLookup.Get(-592392880);
        this.PrintToolStripMenuItem.Click += new System.EventHandler(OnPrint);
        // 
        // PrintPreviewToolStripMenuItem
        // 
        this.PrintPreviewToolStripMenuItem.Name = StringLookup.Get(-592391346);
        this.PrintPreviewToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
        this.PrintPreviewToolStripMenuItem.Text = StringLookup.Get(-592391260);
        this.PrintPreviewToolStripMenuItem.Click += new System.EventHandler(OnPrintPreview);
        // 
        // ToolStripSeparator2
        // 
        this.ToolStripSeparator2.Name = "ToolStripSeparator2";
        this.ToolStripSeparator2.Size = new System.Drawing.Size(150, 6);
        this.ToolStripSeparator2.Visible = false;
        // 
        // ExitToolStripMenuItem
        // 
        this.ExitToolStripMenuItem.Name = "ExitToolStripMenuItem";
        this.ExitToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
        this.ExitToolStripMenuItem.Text = "&Exit";
        this.ExitToolStripMenuItem.Click += new System.EventHandler(OnExit);
        // 
        // EditToolStripMenuItem
        // 
        this.EditToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.ModelRangeToolStripMenuItem});
        this.EditToolStripMenuItem.Name = "EditToolStripMenuItem";
        this.EditToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
        this.EditToolStripMenuItem.Text = "&Edit";
        // 
        // ModelRangeToolStripMenuItem
        // 
        this.ModelRangeToolStripMenuItem.Name = StringLookup.Get(-592391622);
        this.ModelRangeToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
        this.ModelRangeToolStripMenuItem.Text = StringLookup.Get(-592391652);
        this.ModelRangeToolStripMenuItem.Click += new System.EventHandler(OnModelRange);
        // 
        // SetupToolStripMenuItem
        // 
        this.SetupToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.ChannelsToolStripMenuItem,
        this.ToolStripSeparator3,
        this.OptionsToolStripMenuItem});
        this.SetupToolStripMenuItem.Name = StringLookup.Get(-592391669);
        this.SetupToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
        this.SetupToolStripMenuItem.Text = StringLookup.Get(-592391578);
        // 
        // ChannelsToolStripMenuItem
        // 
        this.ChannelsToolStripMenuItem.Name = StringLookup.Get(-592391599);
        this.ChannelsToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
        this.ChannelsToolStripMenuItem.Text = StringLookup.Get(-592391601);
        this.ChannelsToolStripMenuItem.Click += new System.EventHandler(OnChannels);
        // 
        // ToolStripSeparator3
        // 
        this.ToolStripSeparator3.Name = "ToolStripSeparator3";
        this.ToolStripSeparator3.Size = new System.Drawing.Size(133, 6);
        // 
        // OptionsToolStripMenuItem
        // 
        this.OptionsToolStripMenuItem.Name = StringLookup.Get(-592391527);
        this.OptionsToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
        this.OptionsToolStripMenuItem.Text = StringLookup.Get(-592391440);
        this.OptionsToolStripMenuItem.Click += new System.EventHandler(OnOptions);
        // 
        // CPUToolStripMenuItem
        // 
        this.CPUToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.ReadToolStripMenuItem,
        this.WriteToolStripMenuItem,
        this.DeviceToolStripMenuItem,
        this.LimitsToolStripMenuItem,
        this.WriteFPGAToolStripMenu});
        this.CPUToolStripMenuItem.Name = "CPUToolStripMenuItem";
        this.CPUToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
        this.CPUToolStripMenuItem.Text = "&CPU";
        // 
        // ReadToolStripMenuItem
        // 
        this.ReadToolStripMenuItem.Name = "ReadToolStripMenuItem";
        this.ReadToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
        this.ReadToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
        this.ReadToolStripMenuItem.Text = "R&ead";
        this.ReadToolStripMenuItem.Click += new System.EventHandler(OnRead);
        // 
        // WriteToolStripMenuItem
        // 
        this.WriteToolStripMenuItem.Name = "WriteToolStripMenuItem";
        this.WriteToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W)));
        this.WriteToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
        this.WriteToolStripMenuItem.Text = "&Write";
        this.WriteToolStripMenuItem.Click += new System.EventHandler(OnWrite);
        // 
        // DeviceToolStripMenuItem
        // 
        this.DeviceToolStripMenuItem.Name = StringLookup.Get(-592391827);
        this.DeviceToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
        this.DeviceToolStripMenuItem.Text = StringLookup.Get(-592391846);
        this.DeviceToolStripMenuItem.Click += new System.EventHandler(OnDevice);
        // 
        // LimitsToolStripMenuItem
        // 
        this.LimitsToolStripMenuItem.Name = "LimitsToolStripMenuItem";
        this.LimitsToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
        this.LimitsToolStripMenuItem.Text = "&Limits";
        this.LimitsToolStripMenuItem.Click += new System.EventHandler(OnLimits);
        // 
        // WriteFPGAToolStripMenu
        // 
        this.WriteFPGAToolStripMenu.Name = "WriteFPGAToolStripMenu";
        this.WriteFPGAToolStripMenu.Size = new System.Drawing.Size(177, 22);
        this.WriteFPGAToolStripMenu.Text = "Write FPGA";
        this.WriteFPGAToolStripMenu.Click += new System.EventHandler(OnWriteFPGA);
        // 
        // SettingsToolStripMenuItem
        // 
        this.SettingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.PortChangeToolStripMenuItem,
        this.LanguageToolStripMenuItem});
        this.SettingsToolStripMenuItem.Name = StringLookup.Get(-592391701);
        this.SettingsToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
        this.SettingsToolStripMenuItem.Text = StringLookup.Get(-592391744);
        // 
        // PortChangeToolStripMenuItem
        // 
        this.PortChangeToolStripMenuItem.Name = "PortChangeToolStripMenuItem";
        this.PortChangeToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
        this.PortChangeToolStripMenuItem.Text = "Port Change";
        // 
        // LanguageToolStripMenuItem
        // 
        this.LanguageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.TurkishToolStripMenuItem,
        this.EnglishToolStripMenuItem});
        this.LanguageToolStripMenuItem.Name = "LanguageToolStripMenuItem";
        this.LanguageToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
        this.LanguageToolStripMenuItem.Text = "&Language";
        // 
        // TurkishToolStripMenuItem
        // 
        this.TurkishToolStripMenuItem.Name = "TurkishToolStripMenuItem";
        this.TurkishToolStripMenuItem.Size = new System.Drawing.Size(94, 22);
        this.TurkishToolStripMenuItem.Text = "&Türkçe";
        this.TurkishToolStripMenuItem.Click += new System.EventHandler(OnTurkish);
        // 
        // EnglishToolStripMenuItem
        // 
        this.EnglishToolStripMenuItem.Name = "EnglishToolStripMenuItem";
        this.EnglishToolStripMenuItem.Size = new System.Drawing.Size(94, 22);
        this.EnglishToolStripMenuItem.Text = "&English";
        this.EnglishToolStripMenuItem.Click += new System.EventHandler(OnEnglish);
        // 
        // ViewToolStripMenuItem
        // 
        this.ViewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.ToolbarToolStripMenuItem,
        this.StatusBarToolStripMenuItem});
        this.ViewToolStripMenuItem.Name = StringLookup.Get(-592392043);
        this.ViewToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
        this.ViewToolStripMenuItem.Text = StringLookup.Get(-592392064);
        // 
        // ToolbarToolStripMenuItem
        // 
        this.ToolbarToolStripMenuItem.Checked = true;
        this.ToolbarToolStripMenuItem.CheckOnClick = true;
        this.ToolbarToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
        this.ToolbarToolStripMenuItem.Name = StringLookup.Get(-592391949);
        this.ToolbarToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
        this.ToolbarToolStripMenuItem.Text = StringLookup.Get(-592391954);
        this.ToolbarToolStripMenuItem.Click += new System.EventHandler(OnToolStrip);
        // 
        // StatusBarToolStripMenuItem
        // 
        this.StatusBarToolStripMenuItem.Checked = true;
        this.StatusBarToolStripMenuItem.CheckOnClick = true;
        this.StatusBarToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
        this.StatusBarToolStripMenuItem.Name = StringLookup.Get(-592391973);
        this.StatusBarToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
        this.StatusBarToolStripMenuItem.Text = StringLookup.Get(-592390352);
        this.StatusBarToolStripMenuItem.Click += new System.EventHandler(Settings_Status);
        // 
        // WindowToolStripMenuItem
        // 
        this.WindowToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.CascadeToolStripMenuItem,
        this.VerticalToolStripMenuItem,
        this.HorizontalToolStripMenuItem,
        this.MinimizeToolStripMenuItem,
        this.WindowSeparator1,
        this.CloseAllToolStripMenuItem,
        this.WindowSeparator2});
        this.WindowToolStripMenuItem.Name = "WindowToolStripMenuItem";
        this.WindowToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
        this.WindowToolStripMenuItem.Text = "&Window";
        // 
        // CascadeToolStripMenuItem
        // 
        this.CascadeToolStripMenuItem.Name = "CascadeToolStripMenuItem";
        this.CascadeToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
        this.CascadeToolStripMenuItem.Text = "Ca&scade";
        this.CascadeToolStripMenuItem.Click += new System.EventHandler(OnCascade);
        // 
        // VerticalToolStripMenuItem
        // 
        this.VerticalToolStripMenuItem.Name = "VerticalToolStripMenuItem";
        this.VerticalToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
        this.VerticalToolStripMenuItem.Text = "&Vertical";
        this.VerticalToolStripMenuItem.Click += new System.EventHandler(OnVertical);
        // 
        // HorizontalToolStripMenuItem
        // 
        this.HorizontalToolStripMenuItem.Name = "HorizontalToolStripMenuItem";
        this.HorizontalToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
        this.HorizontalToolStripMenuItem.Text = "&Horizontal";
        this.HorizontalToolStripMenuItem.Click += new System.EventHandler(OnHorizontal);
        // 
        // MinimizeToolStripMenuItem
        // 
        this.MinimizeToolStripMenuItem.Name = "MinimizeToolStripMenuItem";
        this.MinimizeToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
        this.MinimizeToolStripMenuItem.Text = "M&inimize All";
        this.MinimizeToolStripMenuItem.Click += new System.EventHandler(OnMinimize);
        // 
        // WindowSeparator1
        // 
        this.WindowSeparator1.Name = StringLookup.Get(-592390601);
        this.WindowSeparator1.Size = new System.Drawing.Size(157, 6);
        // 
        // CloseAllToolStripMenuItem
        // 
        this.CloseAllToolStripMenuItem.Name = StringLookup.Get(-592390615);
        this.CloseAllToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
        this.CloseAllToolStripMenuItem.Text = StringLookup.Get(-592390656);
        this.CloseAllToolStripMenuItem.Click += new System.EventHandler(OnCloseAll);
        // 
        // WindowSeparator2
        // 
        this.WindowSeparator2.Name = StringLookup.Get(-592390533);
        this.WindowSeparator2.Size = new System.Drawing.Size(157, 6);
        // 
        // HelpToolStripMenuItem
        // 
        this.HelpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.FormsToolStripMenuItem,
        this.AboutToolStripMenuItem,
        this.WarrantyToolStripMenuItem,
        this.LicenseToolStripMenuItem});
        this.HelpToolStripMenuItem.Name = "HelpToolStripMenuItem";
        this.HelpToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
        this.HelpToolStripMenuItem.Text = "&Help";
        // 
        // FormsToolStripMenuItem
        // 
        this.FormsToolStripMenuItem.Enabled = false;
        this.FormsToolStripMenuItem.Name = "FormsToolStripMenuItem";
        this.FormsToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
        this.FormsToolStripMenuItem.Text = "&Forms...";
        this.FormsToolStripMenuItem.Visible = false;
        this.FormsToolStripMenuItem.Click += new System.EventHandler(OnForms);
        // 
        // AboutToolStripMenuItem
        // 
        this.AboutToolStripMenuItem.Name = "AboutToolStripMenuItem";
        this.AboutToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
        this.AboutToolStripMenuItem.Text = "&About";
        this.AboutToolStripMenuItem.Click += new System.EventHandler(OnAbout);
        // 
        // WarrantyToolStripMenuItem
        // 
        this.WarrantyToolStripMenuItem.Name = StringLookup.Get(-592390443);
        this.WarrantyToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
        this.WarrantyToolStripMenuItem.Text = StringLookup.Get(-592390449);
        this.WarrantyToolStripMenuItem.Click += new System.EventHandler(WarrantyToolStripMenu_Click);
        // 
        // LicenseToolStripMenuItem
        // 
        this.LicenseToolStripMenuItem.Name = StringLookup.Get(-592390874);
        this.LicenseToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
        this.LicenseToolStripMenuItem.Text = StringLookup.Get(-592390894);
        this.LicenseToolStripMenuItem.Click += new System.EventHandler(LicenseToolStripMenu_Click);
        // 
        // SendDataPanel
        // 
        this.SendDataPanel.AutoSize = true;
        this.SendDataPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.SendDataPanel.Controls.Add(this.StatusStrip);
        this.SendDataPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.SendDataPanel.Location = new System.Drawing.Point(0, 570);
        this.SendDataPanel.Name = "SendDataPanel";
        this.SendDataPanel.Size = new System.Drawing.Size(769, 22);
        this.SendDataPanel.TabIndex = 1;
        // 
        // StatusStrip
        // 
        this.StatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.PortStatusLabel,
        this.ModelStatusLabel,
        this.LimitsStatusLabel,
        this.SpringStatusLabel});
        this.StatusStrip.Location = new System.Drawing.Point(0, 0);
        this.StatusStrip.Name = "StatusStrip";
        this.StatusStrip.Size = new System.Drawing.Size(769, 22);
        this.StatusStrip.SizingGrip = false;
        this.StatusStrip.Stretch = false;
        this.StatusStrip.TabIndex = 0;
        this.StatusStrip.Text = "statusStrip1";
        // 
        // PortStatusLabel
        // 
        this.PortStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
        this.PortStatusLabel.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
        this.PortStatusLabel.Name = StringLookup.Get(-592390836);
        this.PortStatusLabel.Size = new System.Drawing.Size(33, 17);
        this.PortStatusLabel.Text = StringLookup.Get(-592390725);
        // 
        // ModelStatusLabel
        // 
        this.ModelStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
        this.ModelStatusLabel.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
        this.ModelStatusLabel.Name = StringLookup.Get(-592390738);
        this.ModelStatusLabel.Size = new System.Drawing.Size(33, 17);
        this.ModelStatusLabel.Text = StringLookup.Get(-592390778);
        // 
        // LimitsStatusLabel
        // 
        this.LimitsStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
        this.LimitsStatusLabel.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
        this.LimitsStatusLabel.Name = StringLookup.Get(-592390775);
        this.LimitsStatusLabel.Size = new System.Drawing.Size(33, 17);
        this.LimitsStatusLabel.Text = StringLookup.Get(-592390688);
        // 
        // SpringStatusLabel
        // 
        this.SpringStatusLabel.Name = StringLookup.Get(-592390677);
        this.SpringStatusLabel.Size = new System.Drawing.Size(655, 17);
        this.SpringStatusLabel.Spring = true;
        // 
        // MainForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(769, 592);
        this.Controls.Add(this.SendDataPanel);
        this.Controls.Add(this.MainPanel);
        this.DoubleBuffered = true;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.IsMdiContainer = true;
        this.MainMenuStrip = this.MenuStrip;
        this.Name = "Main";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "RAD-200";
        this.Load += new System.EventHandler(this.OnLoad);
        this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(OnClosed);
        this.MainPanel.ResumeLayout(false);
        this.MainPanel.PerformLayout();
        this.ToolStrip.ResumeLayout(false);
        this.ToolStrip.PerformLayout();
        this.MenuStrip.ResumeLayout(false);
        this.MenuStrip.PerformLayout();
        this.SendDataPanel.ResumeLayout(false);
        this.SendDataPanel.PerformLayout();
        this.StatusStrip.ResumeLayout(false);
        this.StatusStrip.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    #endregion

    /// <summary>
    /// The order matters. LoadCPU restores settings and ports, and LoadLanguage sets the texts and
    /// the Welcome base that LoadText uses. SetFile must be registered before RunApp raises ready,
    /// or the first data set would get no file name and no editor.
    /// </summary>
    private void OnLoad(object sender, EventArgs e) {
        LoadCPU();
        LoadLanguage();
        SensorData.AddReadyHandler(new SensorData.StateHandler(SetFile));
        RunApp();
    }
    /// <summary>
    /// Passes a new delegate for the same method and instance. Delegates compare equal by target
    /// and method, so an equality-based removal matches the one added in OnLoad.
    /// </summary>
    private void OnClosed(object sender, FormClosedEventArgs e) {
        SensorData.RemoveReadyHandler(new SensorData.StateHandler(SetFile));
    }

    /// <summary>
    /// Gates commands on RemoteQueries.GetFlag(). When it is false, this shows an information
    /// message and the caller returns without acting.
    /// </summary>
    bool Confirm() {
        if(RemoteQueries.GetFlag()) return true;
        MessageBox.Show(this, SlotMap.Slots[12][18], string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        return false;
    }
    /// <summary>
    /// Returns Yes, No or Cancel. Callers act only on Yes and No, so Cancel does nothing further.
    /// </summary>
    DialogResult ConfirmSave() {
        return MessageBox.Show(this, SaveChanges, string.Empty, MessageBoxButtons.YesNoCancel);
    }

    /// <summary>
    /// Copies texts from SlotMap row 0 into menu items and tooltips, hides several menu entries,
    /// and caches row-12 messages. The indexes must stay matched to the table layout, and some
    /// row-0 indexes are not read here.
    /// </summary>
    void LoadLanguage() {
        {
            Text = SlotMap.Slots[0][0];
            FileToolStripMenuItem.Text = SlotMap.Slots[0][1];
            NewToolStripMenuItem.Text = SlotMap.Slots[0][2];
            OpenToolStripMenuItem.Text = SlotMap.Slots[0][3];
            SaveToolStripMenuItem.Text = SlotMap.Slots[0][4];
            SaveAsToolStripMenuItem.Text = SlotMap.Slots[0][5];
            PrintToolStripMenuItem.Text = SlotMap.Slots[0][6];
            PrintPreviewToolStripMenuItem.Text = SlotMap.Slots[0][7];
            ExitToolStripMenuItem.Text = SlotMap.Slots[0][8];
            EditToolStripMenuItem.Text = SlotMap.Slots[0][9];
            ModelRangeToolStripMenuItem.Text = SlotMap.Slots[0][10];
            SetupToolStripMenuItem.Text = SlotMap.Slots[0][11];
            ChannelsToolStripMenuItem.Text = SlotMap.Slots[0][12];
            OptionsToolStripMenuItem.Text = SlotMap.Slots[0][13];
            CPUToolStripMenuItem.Text = SlotMap.Slots[0][17];
            ReadToolStripMenuItem.Text = SlotMap.Slots[0][18];
            WriteToolStripMenuItem.Text = SlotMap.Slots[0][19];
            WriteFPGAToolStripMenu.Text = SlotMap.Slots[0][20];
            SettingsToolStripMenuItem.Text = SlotMap.Slots[0][21];
            PortChangeToolStripMenuItem.Text = SlotMap.Slots[0][25];
            ViewToolStripMenuItem.Text = SlotMap.Slots[0][26];
            ToolbarToolStripMenuItem.Text = SlotMap.Slots[0][27];
            StatusBarToolStripMenuItem.Text = SlotMap.Slots[0][28];
            WindowToolStripMenuItem.Text = SlotMap.Slots[0][30];
            CascadeToolStripMenuItem.Text = SlotMap.Slots[0][31];
            VerticalToolStripMenuItem.Text = SlotMap.Slots[0][32];
            HorizontalToolStripMenuItem.Text = SlotMap.Slots[0][33];
            MinimizeToolStripMenuItem.Text = SlotMap.Slots[0][34];
            CloseAllToolStripMenuItem.Text = SlotMap.Slots[0][35];
            HelpToolStripMenuItem.Text = SlotMap.Slots[0][36];
            FormsToolStripMenuItem.Text = SlotMap.Slots[0][37];
            AboutToolStripMenuItem.Text = SlotMap.Slots[0][38];

            // These entries are hidden and disabled on every text reload, including the one in
            // ReloadLanguage.
            LanguageToolStripMenuItem.Visible = false;
            LanguageToolStripMenuItem.Enabled = false;
            TurkishToolStripMenuItem.Visible = false;
            TurkishToolStripMenuItem.Enabled = false;
            EnglishToolStripMenuItem.Visible = false;
            EnglishToolStripMenuItem.Enabled = false;
            DeviceToolStripMenuItem.Visible = false;
            DeviceToolStripMenuItem.Enabled = false;
            WarrantyToolStripMenuItem.Visible = false;
            WarrantyToolStripMenuItem.Enabled = false;
            LicenseToolStripMenuItem.Visible = false;
            LicenseToolStripMenuItem.Enabled = false;
            LimitsToolStripMenuItem.Visible = false;
            LimitsToolStripMenuItem.Enabled = false;
            ToolStripLimits.Visible = false;
            ToolStripLimits.Enabled = false;

            // The toolbar tooltips reuse the menu texts, so both change language together.
            ToolStripNew.ToolTipText = SlotMap.Slots[0][2];
            ToolStripOpen.ToolTipText = SlotMap.Slots[0][3];
            ToolStripSave.ToolTipText = SlotMap.Slots[0][4];
            ToolStripPrint.ToolTipText = SlotMap.Slots[0][6];
            ToolStripRead.ToolTipText = SlotMap.Slots[0][18];
            ToolStripWrite.ToolTipText = SlotMap.Slots[0][19];
            ToolStripForms.ToolTipText = SlotMap.Slots[0][36];
        }
        // Cached so that ConfirmSave and Deserialize can show them later; ReloadLanguage refreshes
        // them through this method.
        RegisOpenMsg = SlotMap.Slots[12][1];
        SaveChanges = SlotMap.Slots[12][2];
        Welcome = SlotMap.Slots[0][0];
    }
    /// <summary>
    /// Restores the check states and bar visibility from Settings.Default. Only the value "TR"
    /// checks Turkish; any other value checks English.
    /// </summary>
    void LoadCPU() {
        TurkishToolStripMenuItem.Checked = Settings.Default.Language == "TR";
        EnglishToolStripMenuItem.Checked = !TurkishToolStripMenuItem.Checked;
        // Fills the Port Change submenu from the registry and selects a port.
        LoadPortName();
        ToolbarToolStripMenuItem.Checked = Settings.Default.Tool;
        ToolStrip.Visible = ToolbarToolStripMenuItem.Checked;
        StatusBarToolStripMenuItem.Checked = Settings.Default.Status;
        StatusStrip.Visible = StatusBarToolStripMenuItem.Checked;
    }

    /// <summary>
    /// The ready handler may be raised off the UI thread, so it re-enters through Invoke and
    /// returns.
    /// </summary>
    void SetFile() {
        if(InvokeRequired) {
            Invoke(new MethodInvoker(SetFile));
            return;
        }
        // Until the window handle exists, nothing is set: no file name, status text or editor.
        if(IsHandleCreated) {
            // Built with '/' separators and ending in one, so a file name can be appended
            // directly.
            if(string.IsNullOrEmpty(ApplicationDataPath)) ApplicationDataPath = string.Concat(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "/", Application.CompanyName, "/", Application.ProductName, "/");
            if(Directory.Exists(ApplicationDataPath) == false) Directory.CreateDirectory(ApplicationDataPath);

            // Counts up from 1 until a name is unused. For example, if model(band)-1 and -2 exist,
            // the loop stops at -3. The suffix from StringLookup ends every candidate name.
            int Counter = 0;
            do {
                ++Counter;
                CurrentFile = string.Concat(ApplicationDataPath, SensorData.Model.GetName(), "(", SensorData.Band.GetName(), ")-", Counter, StringLookup.Get(-592391141));
            } while(File.Exists(CurrentFile));
            // The FPGA entry is visible only when the current model's HasFpga is true.
            WriteFPGAToolStripMenu.Visible = SensorData.Model.HasFpga();
            LoadReader();
            LoadText();
            // Opens or re-shows the channel editor for the new data.
            OnChannels(null, null);
        }
    }
    /// <summary>
    /// Title is the file name without folder or extension, then " - ", then Welcome; for example,
    /// .../A(B)-1 plus its suffix gives "A(B)-1 - " followed by Welcome.
    /// </summary>
    void LoadText() {
        Text = string.Concat(Path.GetFileNameWithoutExtension(CurrentFile), " - ", Welcome);
    }
    /// <summary>
    /// Status bar shows the model name and the band's ToString text.
    /// </summary>
    void LoadReader() {
        ModelStatusLabel.Text = SensorData.Model.GetName();
        LimitsStatusLabel.Text = SensorData.Band.ToString();
    }
    /// <summary>
    /// MdiChildren returns a snapshot, so closing while looping over it is allowed. Closed children
    /// are disposed, so OnChannels then creates a new editor.
    /// </summary>
    void CloseForms() {
        foreach(Form Item in MdiChildren) Item.Close();
        OnChannels(null, null);
    }
    /// <summary>
    /// Calls Reset and then NotifyReady, which triggers SetFile. An exception is shown as a message
    /// instead of propagating.
    /// </summary>
    void RunApp() {
        try {
            SensorData.Reset();
            SensorData.NotifyReady();
        } catch(Exception Error) {
            MessageBox.Show(this, Error.Message);
        }
    }
    /// <summary>
    /// Reads the trailer at the end first to learn the model and band, and only then reads the
    /// frames from the start.
    /// </summary>
    void Deserialize(string FileName) {
        try {
            using(FileStream Serializer = new FileStream(FileName, FileMode.Open)) {
                string Data = string.Empty, Temp = string.Empty;
                bool Failed = false;
                // The trailer length is the file length modulo 22. For example, 100 frames of 22
                // bytes plus an 8-byte trailer make 2208 bytes; 2208 % 22 = 8, so reading starts
                // at 2200.
                int Step = (int)(Serializer.Length % 22);
                Serializer.Position = Serializer.Length - Step;
                byte[] Buffer = new byte[Step];
                Serializer.Read(Buffer, 0, Step);
                CheckPassword(Buffer, ref Data, ref Temp);
                // For an unknown model code, this falls back to the first product and its first
                // band, then throws. The outer catch shows the message and calls RunApp.
                SensorData.Model = ProductCatalog.FindByCode(Data);
                if(SensorData.Model == null) {
                    SensorData.Model = ProductCatalog.GetProducts()[0];
                    SensorData.Band = SensorData.Model.GetBands()[0];
                    throw new Exception(SlotMap.Slots[12][9]);
                }
                // The band is looked up by the trailer's band name. An unknown name falls back to
                // the model's first band and aborts the same way.
                SensorData.Band = SensorData.Model.GetBand(Temp);
                if(SensorData.Band == null) {
                    SensorData.Band = SensorData.Model.GetBands()[0];
                    throw new Exception(SlotMap.Slots[12][10]);
                }
                // Rewinds for the frames. Reset and CloseForms run only after model and band are
                // found, so a bad trailer leaves the open child forms alone.
                Serializer.Position = 0;
                SensorData.Reset();
                CloseForms();
                // Each frame is followed by one check byte that ProSerialPort.CheckData validates,
                // and the first failure stops the loop.
                for(int I = 0; I < SensorData.Frames.Length; ++I) {
                    SensorData.Frames[I] = new byte[16];
                    Serializer.Read(SensorData.Frames[I], 0, 5);
                    Serializer.Read(SensorData.Frames[I], 0, 16);
                    byte Check = (byte)Serializer.ReadByte();
                    if(ProSerialPort.CheckData(SensorData.Frames[I], Check) == false) {
                        Failed = true;
                        break;
                    }
                }
                Serializer.Close();
                // On a failed check, the partly read frames are replaced: RegisOpenMsg is shown
                // and RunApp starts fresh.
                if(Failed) {
                    MessageBox.Show(this, RegisOpenMsg);
                    RunApp();
                } else {
                    // On success, the frames are refreshed and ready is raised. Only after that
                    // does FileName become CurrentFile. If notifying throws, the data is discarded
                    // through RunApp.
                    Builder.RefreshFrames();
                    try {
                        SensorData.NotifyReady();
                        CurrentFile = FileName;
                        LoadReader();
                        LoadText();
                    } catch {
                        MessageBox.Show(this, RegisOpenMsg);
                        RunApp();
                    }
                }
            }
        } catch(Exception Error) {
            // Reports any exception, including the model and band ones thrown above, then restarts
            // with fresh data.
            MessageBox.Show(this, Error.Message);
            RunApp();
        }
    }
    /// <summary>
    /// Splits the trailer into a model code (Data) and a band name (Temp) by trailer length, then
    /// maps some codes to others. Any other length leaves both null.
    /// </summary>
    void CheckPassword(byte[] Buffer, ref string Data, ref string Temp) {
        // The 8-byte layout is the one Serialize writes: bytes 0-5 hold the code and bytes 6-7 the
        // band. Bytes equal to 0xFF are skipped wherever they appear.
        if(Buffer.Length == 8) {
            for(int J = 0; J < 8; ++J) if(J < 6) { if(Buffer[J] != 0xFF) Data = string.Concat(Data, (char)Buffer[J]); }
                else if(Buffer[J] != 0xFF) Temp = string.Concat(Temp, (char)Buffer[J]);
        } else if(Buffer.Length == 17) {
            // 17-byte layout: the code is in bytes 0-5 up to the first 0xFF, and the band is in
            // bytes 14-15 up to a 0x29 byte.
            for(int J = 0; J < 6; ++J) {
                if(Buffer[J] == 0xFF) break;
                Data = string.Concat(Data, (char)Buffer[J]);
            }
            for(int J = 14; J < 16; ++J) {
                if(Buffer[J] == 0x29) break;
                Temp = string.Concat(Temp, (char)Buffer[J]);
            }
        } else if(Buffer.Length == 16) {
            // 16-byte layout: the code is a fixed 5 bytes, and the band is in bytes 13-15 up to a
            // 0x29 byte.
            for(int J = 0; J < 5; ++J) Data = string.Concat(Data, (char)Buffer[J]);
            for(int J = 13; J < 16; ++J) {
                if(Buffer[J] == 0x29) break;
                Temp = string.Concat(Temp, (char)Buffer[J]);
            }
        } else {
            Data = null;
            Temp = null;
        }
        // Null marks an unrecognized length, and the remapping is skipped.
        if(Data == null) return;
        // Rewrites several codes to the code that ProductCatalog.FindByCode is then asked for. One
        // comparison string comes from StringLookup.
        if(Data.Equals(StringLookup.Get(-592391059))) Data = "RAD-200";
        else if(Data.Equals("RAD10C") || Data.Equals("RAD-10C")) Data = "RAD-210";
        else if(Data.Equals("RAD-510")) Data = "RAD-220";
        else if(Data.Equals("RAD-20")) Data = "RAD-200";
    }
    /// <summary>
    /// Writes the frames to CurrentFile, then an 8-byte trailer. Bytes 0-5 hold the model code and
    /// bytes 6-7 the band name, padded with 0xFF. Longer values are cut off. For example, a
    /// 4-character code fills bytes 0-3 and puts 0xFF in bytes 4-5.
    /// </summary>
    void Serialize() {
        byte[] Buffer = new byte[8];
        string Data = SensorData.Band.GetName();
        string Temp = SensorData.Model.GetCode();
        // Frames are rebuilt before they are written.
        Builder.BuildFrames();
        for(int J = 0; J < 8; ++J) {
            if(J < 6) {
                if(J < Temp.Length) Buffer[J] = (byte)Temp[J];
                else Buffer[J] = 0xFF;
            } else {
                if(J - 6 < Data.Length) Buffer[J] = (byte)Data[J - 6];
                else Buffer[J] = 0xFF;
            }
        }
        // Creates the parent folder of the target path so the FileStream can be opened.
        if(Directory.Exists(CurrentFile) == false) Directory.CreateDirectory(Directory.GetParent(CurrentFile).ToString());
        // FileMode.Create replaces any existing file of that name.
        FileStream Serializer = new FileStream(CurrentFile, FileMode.Create);
        // On a write error, the message is shown and the stream closed, and Saved is left
        // unchanged.
        for(int I = 0; I < SensorData.Frames.Length; ++I) {
            try {
                Serializer.Write(SensorData.Frames[I], 0, 22);
            } catch(Exception Error) {
                MessageBox.Show(this, Error.Message);
                Serializer.Close();
                return;
            }
        }
        // The trailer goes last because Deserialize finds it by its distance from the end. Saved
        // is set only when this write returns.
        try { Serializer.Write(Buffer, 0, 8); } finally { Serializer.Close(); }
        SensorData.Saved = true;
    }
    /// <summary>
    /// Suggests model(band) in the application-data folder. Only an OK result changes CurrentFile
    /// and saves. The title is refreshed either way, and the dialog is disposed even after a caught
    /// error.
    /// </summary>
    void PreSaveAs() {
        SaveFileDialog SaveAsDialog = new SaveFileDialog();
        SaveAsDialog.InitialDirectory = ApplicationDataPath;
        SaveAsDialog.FileName = string.Concat(SensorData.Model.GetName(), "(", SensorData.Band.GetName(), ")");
        SaveAsDialog.Filter = StringLookup.Get(-592391056);
        SaveAsDialog.ValidateNames = true;
        SaveAsDialog.AddExtension = true;
        SaveAsDialog.CreatePrompt = false;
        try {
            if(SaveAsDialog.ShowDialog() == DialogResult.OK) {
                CurrentFile = SaveAsDialog.FileName;
                Serialize();
            }
            LoadText();
        } catch(Exception Error) {
            MessageBox.Show(this, Error.Message);
        }
        SaveAsDialog.Dispose();
    }
    /// <summary>
    /// Resets the data. If the current data is unsaved, it asks first: Yes saves and then resets,
    /// No resets without saving, and Cancel stops after the child forms have already been closed.
    /// </summary>
    void OnNew(object sender, EventArgs e) {
        if(Confirm() == false) return;
        SensorData.NotifyUpdate();
        CloseForms();
        if(SensorData.Saved) {
            RunApp();
            return;
        }
        switch(ConfirmSave()) {
        case DialogResult.Yes:
            Serialize();
            RunApp();
            // RunApp produces fresh data, which is marked saved so the next command does not
            // prompt.
            SensorData.Saved = true;
            break;
        case DialogResult.No:
            RunApp();
            SensorData.Saved = true;
            break;
        }
    }
    /// <summary>
    /// Same save decision as OnNew, but the follow-up is a file pick through OnExport instead of a
    /// reset.
    /// </summary>
    void OnOpen(object sender, EventArgs e) {
        if(Confirm() == false) return;
        SensorData.NotifyUpdate();
        CloseForms();
        if(SensorData.Saved) {
            OnExport();
            return;
        }
        switch(ConfirmSave()) {
        case DialogResult.Yes:
            Serialize();
            OnExport();
            SensorData.Saved = true;
            break;
        case DialogResult.No:
            OnExport();
            SensorData.Saved = true;
            break;
        }
    }
    /// <summary>
    /// Saves straight to CurrentFile without a dialog. After SetFile, that is the auto-numbered
    /// file in the application-data folder.
    /// </summary>
    void OnSave(object sender, EventArgs e) {
        if(Confirm() == false) return;
        SensorData.NotifyUpdate();
        CloseForms();
        Serialize();
    }
    /// <summary>
    /// Unlike OnSave, this lets the user pick the path, which then becomes CurrentFile.
    /// </summary>
    void OnSaveAs(object sender, EventArgs e) {
        if(Confirm() == false) return;
        SensorData.NotifyUpdate();
        CloseForms();
        PreSaveAs();
    }
    /// <summary>
    /// A new TablePrinter is created for each print or preview.
    /// </summary>
    void OnPrint(object sender, EventArgs e) {
        if(Confirm() == false) return;
        SensorData.NotifyUpdate();
        TablePrinter Printer = new TablePrinter();
        Printer.PrintReport();
    }
    void OnPrintPreview(object sender, EventArgs e) {
        if(Confirm() == false) return;
        SensorData.NotifyUpdate();
        TablePrinter Printer = new TablePrinter();
        Printer.ShowPreview();
    }
    /// <summary>
    /// Shows an open-file dialog with the same filter as Save As, and only an existing file picked
    /// with OK reaches Deserialize.
    /// </summary>
    void OnExport() {
        using(OpenFileDialog OpenDialog = new OpenFileDialog()) {
            OpenDialog.InitialDirectory = ApplicationDataPath;
            OpenDialog.Filter = StringLookup.Get(-592391056);
            OpenDialog.ValidateNames = true;
            OpenDialog.CheckFileExists = true;
            OpenDialog.CheckPathExists = true;
            if(OpenDialog.ShowDialog() == DialogResult.OK) {
                Deserialize(OpenDialog.FileName);
            }
        }
    }
    /// <summary>
    /// Exits with no Confirm check and no save prompt.
    /// </summary>
    void OnExit(object sender, EventArgs e) {
        SensorData.NotifyUpdate();
        Application.Exit();
    }
    /// <summary>
    /// Modal dialog; an OK result reloads the data through RunApp.
    /// </summary>
    void OnModelRange(object sender, EventArgs e) {
        if(Confirm() == false) return;
        SensorData.NotifyUpdate();
        using(ModelRangeForm RangeForm = new ModelRangeForm()) {
            RangeForm.ShowInTaskbar = false;
            RangeForm.MaximizeBox = false;
            RangeForm.MinimizeBox = false;
            RangeForm.FormBorderStyle = FormBorderStyle.FixedDialog;
            RangeForm.StartPosition = FormStartPosition.CenterScreen;
            if(RangeForm.ShowDialog(this) == DialogResult.OK) RunApp();
        }
    }
    /// <summary>
    /// Also called with null arguments by SetFile and CloseForms. It reuses the single editor
    /// unless that editor is disposed, and restores it from minimized or maximized.
    /// </summary>
    void OnChannels(object sender, EventArgs e) {
        SensorData.NotifyUpdate();
        if(ChannelForm == null || ChannelForm.IsDisposed) ChannelForm = new ChannelEditorForm();
        ChannelForm.MdiParent = this;
        ChannelForm.WindowState = FormWindowState.Normal;
        ChannelForm.Show();
        ChannelForm.Activate();
    }
    /// <summary>
    /// Same reuse pattern as OnChannels, for the options child.
    /// </summary>
    void OnOptions(object sender, EventArgs e) {
        if(Confirm() == false) return;
        SensorData.NotifyUpdate();
        if(SettingsForm == null || SettingsForm.IsDisposed) SettingsForm = new OptionsForm();
        SettingsForm.MdiParent = this;
        SettingsForm.WindowState = FormWindowState.Normal;
        SettingsForm.Show();
        SettingsForm.Activate();
    }
    /// <summary>
    /// The read dialog opens only when the data is saved. Otherwise Yes or No marks it saved and
    /// calls this method again. The second call repeats Confirm, NotifyUpdate and CloseForms, then
    /// passes the Saved check and shows the dialog.
    /// </summary>
    void OnRead(object sender, EventArgs e) {
        if(Confirm() == false) return;
        SensorData.NotifyUpdate();
        CloseForms();
        if(SensorData.Saved) {
            using(ReadWriteForm ReadForm = new ReadWriteForm(true)) {
                ReadForm.ShowInTaskbar = false;
                ReadForm.MaximizeBox = false;
                ReadForm.MinimizeBox = false;
                ReadForm.FormBorderStyle = FormBorderStyle.FixedDialog;
                ReadForm.StartPosition = FormStartPosition.CenterScreen;
                ReadForm.Owner = this;
                ReadForm.ShowDialog(this);
            }
            return;
        }
        switch(ConfirmSave()) {
        case DialogResult.Yes:
            Serialize();
            SensorData.Saved = true;
            OnRead(sender, e);
            break;
        case DialogResult.No:
            SensorData.Saved = true;
            OnRead(sender, e);
            break;
        }
    }
    /// <summary>
    /// Opens the write dialog without asking about unsaved data; its title comes from SlotMap row
    /// 10.
    /// </summary>
    void OnWrite(object sender, EventArgs e) {
        if(Confirm() == false) return;
        SensorData.NotifyUpdate();
        CloseForms();
        using(ReadWriteForm WriteForm = new ReadWriteForm(false)) {
            WriteForm.ShowInTaskbar = false;
            WriteForm.MaximizeBox = false;
            WriteForm.MinimizeBox = false;
            WriteForm.FormBorderStyle = FormBorderStyle.FixedDialog;
            WriteForm.StartPosition = FormStartPosition.CenterScreen;
            WriteForm.Text = SlotMap.Slots[10][1];
            WriteForm.ShowDialog(this);
        }
    }
    /// <summary>
    /// Shows the model and band dialog; the menu entry for it is hidden by LoadLanguage.
    /// </summary>
    void OnDevice(object sender, EventArgs e) {
        if(Confirm() == false) return;
        using(DeviceForm DeviceForm = new DeviceForm()) {
            DeviceForm.ShowInTaskbar = false;
            DeviceForm.MaximizeBox = false;
            DeviceForm.MinimizeBox = false;
            DeviceForm.FormBorderStyle = FormBorderStyle.FixedDialog;
            DeviceForm.StartPosition = FormStartPosition.CenterScreen;
            DeviceForm.ShowDialog(this);
        }
    }
    void OnLimits(object sender, EventArgs e) {
    }
    void OnWriteFPGA(object sender, EventArgs e) {
    }
    void OnForms(object sender, EventArgs e) {
    }
    /// <summary>
    /// Children are set to normal first so that LayoutMdi can arrange them.
    /// </summary>
    void OnCascade(object sender, EventArgs e) {
        SensorData.NotifyUpdate();
        foreach(Form Item in MdiChildren) Item.WindowState = FormWindowState.Normal;
        LayoutMdi(MdiLayout.Cascade);
    }
    void OnHorizontal(object sender, EventArgs e) {
        SensorData.NotifyUpdate();
        foreach(Form Item in MdiChildren) Item.WindowState = FormWindowState.Normal;
        LayoutMdi(MdiLayout.TileHorizontal);
    }
    void OnVertical(object sender, EventArgs e) {
        SensorData.NotifyUpdate();
        foreach(Form Item in MdiChildren) Item.WindowState = FormWindowState.Normal;
        LayoutMdi(MdiLayout.TileVertical);
    }
    /// <summary>
    /// Minimizes every child, then lines up the icons.
    /// </summary>
    void OnMinimize(object sender, EventArgs e) {
        SensorData.NotifyUpdate();
        foreach(Form Item in MdiChildren) Item.WindowState = FormWindowState.Minimized;
        LayoutMdi(MdiLayout.ArrangeIcons);
    }
    /// <summary>
    /// Unlike CloseForms, this does not reopen the channel editor.
    /// </summary>
    void OnCloseAll(object sender, EventArgs e) {
        SensorData.NotifyUpdate();
        foreach(Form Item in MdiChildren) Item.Close();
    }
    /// <summary>
    /// Shows the product name and version dialog modally, then disposes it.
    /// </summary>
    void OnAbout(object sender, EventArgs e) {
        SensorData.NotifyUpdate();
        using(AboutBox AboutForm = new AboutBox()) {
            AboutForm.ShowInTaskbar = false;
            AboutForm.MaximizeBox = false;
            AboutForm.MinimizeBox = false;
            AboutForm.FormBorderStyle = FormBorderStyle.FixedDialog;
            AboutForm.StartPosition = FormStartPosition.CenterScreen;
            AboutForm.ShowDialog(this);
        }
    }
    void WarrantyToolStripMenu_Click(object sender, EventArgs e) {
    }
    void LicenseToolStripMenu_Click(object sender, EventArgs e) {
    }
    /// <summary>
    /// The checks are always updated, but the setting is saved and the texts reloaded only when the
    /// language actually changes.
    /// </summary>
    void OnTurkish(object sender, EventArgs e) {
        SensorData.NotifyUpdate();
        TurkishToolStripMenuItem.Checked = true;
        EnglishToolStripMenuItem.Checked = false;
        if(Settings.Default.Language != "TR") {
            Settings.Default.Language = "TR";
            Settings.Default.Save();
            ReloadLanguage();
        }
    }
    /// <summary>
    /// Same as OnTurkish, with a language value taken from StringLookup.
    /// </summary>
    void OnEnglish(object sender, EventArgs e) {
        SensorData.NotifyUpdate();
        EnglishToolStripMenuItem.Checked = true;
        TurkishToolStripMenuItem.Checked = false;
        if(Settings.Default.Language != StringLookup.Get(-592391032)) {
            Settings.Default.Language = StringLookup.Get(-592391032);
            Settings.Default.Save();
            ReloadLanguage();
        }
    }
    /// <summary>
    /// Hands the language to RegisterServer and reapplies texts only if SlotMap.LoadSlots succeeds.
    /// The title and children are refreshed either way, because CloseForms reopens the editor.
    /// </summary>
    void ReloadLanguage() {
        RegisterServer.Language = Settings.Default.Language;
        if(SlotMap.LoadSlots()) LoadLanguage();
        LoadText();
        CloseForms();
    }
    /// <summary>
    /// Shared handler for every port entry. It clears all checks, checks the clicked entry, and
    /// stores that entry's text in SensorData, the status bar and the saved settings.
    /// </summary>
    void Settings_PortChange(object sender, EventArgs e) {
        SensorData.NotifyUpdate();
        ToolStripMenuItem PortToolStripMenuItem = (ToolStripMenuItem)sender;
        for(int I = 0; I < PortChangeToolStripMenuItem.DropDownItems.Count; ++I) ((ToolStripMenuItem)PortChangeToolStripMenuItem.DropDownItems[I]).Checked = false;
        PortToolStripMenuItem.Checked = true;
        SensorData.PortName = PortToolStripMenuItem.Text;
        PortStatusLabel.Text = SensorData.PortName;
        Settings.Default.Port = SensorData.PortName;
        Settings.Default.Save();
    }
    /// <summary>
    /// Adds one menu entry per value under a LocalMachine registry key, using each value's data as
    /// the port name. If the key is missing, the menu stays empty and nothing is selected.
    /// </summary>
    void LoadPortName() {
        RegistryKey keys = Registry.LocalMachine.OpenSubKey(StringLookup.Get(-592390916));
        if(keys != null) {
            string[] PortNames = keys.GetValueNames();
            foreach(string Item in PortNames) {
                string PortName = (string)keys.GetValue(Item);
                PortChangeToolStripMenuItem.DropDownItems.Add(PortName, null, Settings_PortChange);
            }
            int I = 0;
            for(; I < PortChangeToolStripMenuItem.DropDownItems.Count; I++) {
                if(PortChangeToolStripMenuItem.DropDownItems[I].Text == Settings.Default.Port) {
                    ((ToolStripMenuItem)PortChangeToolStripMenuItem.DropDownItems[I]).Checked = true;
                    PortStatusLabel.Text = ((ToolStripMenuItem)PortChangeToolStripMenuItem.DropDownItems[I]).Text;
                    break;
                }
            }
            if(I == PortChangeToolStripMenuItem.DropDownItems.Count && PortChangeToolStripMenuItem.DropDownItems.Count > 0) {
                ((ToolStripMenuItem)PortChangeToolStripMenuItem.DropDownItems[0]).Checked = true;
                SensorData.PortName = ((ToolStripMenuItem)PortChangeToolStripMenuItem.DropDownItems[0]).Text;
                PortStatusLabel.Text = SensorData.PortName;
                Settings.Default.Port = SensorData.PortName;
                Settings.Default.Save();
            }
            // The key is closed only when it was opened.
            keys.Close();
        }
    }
    /// <summary>
    /// CheckOnClick has already toggled Checked before Click fires, so this reads the new state.
    /// </summary>
    void OnToolStrip(object sender, EventArgs e) {
        SensorData.NotifyUpdate();
        ToolStrip.Visible = ToolbarToolStripMenuItem.Checked;
        Settings.Default.Tool = ToolbarToolStripMenuItem.Checked;
        Settings.Default.Save();
    }
    /// <summary>
    /// Same pattern as OnToolStrip, for the status bar.
    /// </summary>
    void Settings_Status(object sender, EventArgs e) {
        SensorData.NotifyUpdate();
        StatusStrip.Visible = StatusBarToolStripMenuItem.Checked;
        Settings.Default.Status = StatusBarToolStripMenuItem.Checked;
        Settings.Default.Save();
    }
};
