/*
 * Runs the main MDI window of a heat exchanger calculation program, in which every menu item and
 * toolbar button is routed to one of the handlers below. The creation handlers and the file-open
 * handler each build a HeatExchangerForm child around an exchanger model. The open handler
 * deserializes the model through a binder that admits only the program's own types, then has each
 * substance read its data from the OLE DB connection that Load stores in MyUtils.DbConnection and
 * FormClosing closes. Save, run, clear and export act on the active child. Preferences live in
 * Settings.Default and are pushed to the open children after the dialog is accepted.
 */
using System;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Windows.Forms;
using HeatExchange.Properties;
using HeatTransfer;


namespace HeatExchange.Forms
{
    /// <summary>
    /// Summary description for MainForm.
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// Container released by Dispose when it is not null.
        /// </summary>
        private IContainer components;
        private MenuStrip MainFormMenuStrip;
        private ToolStripMenuItem FileToolStripMenuItem;
        /// <summary>
        /// Set below as the menu strip's MdiWindowListItem, so WinForms lists the open child
        /// windows under this item without any code here.
        /// </summary>
        private ToolStripMenuItem WindowToolStripMenuItem;
        private ToolStripMenuItem CreateToolStripMenuItem;
        private ToolStripMenuItem OpenToolStripMenuItem;
        private ToolStripMenuItem SaveToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem QuitToolStripMenuItem;
        private ToolStripMenuItem AnnularTubeToolStripMenuItem;
        private ToolStripMenuItem ShellAndTubeToolStripMenuItem;
        private ToolStripMenuItem CloseToolStripMenuItem;
        private ToolStrip MainFormStandartToolStrip;
        private ToolStripButton OpenToolStripButton;
        private ToolStripButton SaveToolStripButton;
        /// <summary>
        /// Its drop-down items reuse the Click handlers of the File &gt; Create submenu, so both
        /// paths create identical documents.
        /// </summary>
        private ToolStripSplitButton NewToolStripSplitButton;
        private ToolStripMenuItem AnnularStripMenuItem;
        private ToolStripMenuItem ShellStripMenuItem;
        private ToolStripMenuItem SaveAsToolStripMenuItem;
        private ToolStripMenuItem PlateStripMenuItem;
        private ToolStripMenuItem PlateToolStripMenuItem;
        private ToolStripMenuItem CoilToolStripMenuItem;
        private ToolStripMenuItem CoilStripMenuItem;
        private ToolStripMenuItem JacketToolStripMenuItem;
        private ToolStripMenuItem JacketStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton RunToolStripButton;
        private ToolStripButton ClearToolStripButton;
        private ToolStripButton ToWordtoolStripButton;
        private ToolStripMenuItem CalculationToolStripMenuItem;
        private ToolStripMenuItem RunToolStripMenuItem;
        private ToolStripMenuItem ClearToolStripMenuItem;
        private ToolStripMenuItem ToWordToolStripMenuItem;
        private ToolStripMenuItem ServiceToolStripMenuItem;
        private ToolStripMenuItem PreferencesToolStripMenuItem;
        private ToolStripMenuItem HelpToolStripMenuItem;
        private ToolStripMenuItem AboutToolStripMenuItem;
        private ToolStripMenuItem substancesPropertiesToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem DescriptionToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem3;
        /// <summary>
        /// Service-menu item that opens the single reference window for shell-and-tube data; the
        /// File &gt; Create item with the similar name instead creates a new calculation.
        /// </summary>
        private ToolStripMenuItem shellAndTubeToolStripMenuItem1;

        /// <summary>
        /// Release all resources used by this control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only an explicit Dispose call (disposing true) releases the container; a finalizer
            // call leaves managed objects alone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Builds the menu bar and toolbar and wires their events. Each toolbar button is given the
        /// same handler as its menu twin, so either one behaves the same. Shortcuts are Ctrl+O,
        /// Ctrl+S, Ctrl+W and F5, and IsMdiContainer lets the calculation forms open inside this
        /// window. Layout is suspended while items are added and resumed at the end, so sizes are
        /// computed once.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
            this.MainFormMenuStrip = new MenuStrip();
            this.FileToolStripMenuItem = new ToolStripMenuItem();
            this.CreateToolStripMenuItem = new ToolStripMenuItem();
            this.AnnularTubeToolStripMenuItem = new ToolStripMenuItem();
            this.ShellAndTubeToolStripMenuItem = new ToolStripMenuItem();
            this.PlateToolStripMenuItem = new ToolStripMenuItem();
            this.CoilToolStripMenuItem = new ToolStripMenuItem();
            this.JacketToolStripMenuItem = new ToolStripMenuItem();
            this.OpenToolStripMenuItem = new ToolStripMenuItem();
            this.SaveToolStripMenuItem = new ToolStripMenuItem();
            this.SaveAsToolStripMenuItem = new ToolStripMenuItem();
            this.CloseToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripSeparator();
            this.QuitToolStripMenuItem = new ToolStripMenuItem();
            this.CalculationToolStripMenuItem = new ToolStripMenuItem();
            this.RunToolStripMenuItem = new ToolStripMenuItem();
            this.ClearToolStripMenuItem = new ToolStripMenuItem();
            this.ToWordToolStripMenuItem = new ToolStripMenuItem();
            this.ServiceToolStripMenuItem = new ToolStripMenuItem();
            this.substancesPropertiesToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem2 = new ToolStripSeparator();
            this.PreferencesToolStripMenuItem = new ToolStripMenuItem();
            this.WindowToolStripMenuItem = new ToolStripMenuItem();
            this.HelpToolStripMenuItem = new ToolStripMenuItem();
            this.DescriptionToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem3 = new ToolStripSeparator();
            this.AboutToolStripMenuItem = new ToolStripMenuItem();
            this.MainFormStandartToolStrip = new ToolStrip();
            this.NewToolStripSplitButton = new ToolStripSplitButton();
            this.AnnularStripMenuItem = new ToolStripMenuItem();
            this.ShellStripMenuItem = new ToolStripMenuItem();
            this.PlateStripMenuItem = new ToolStripMenuItem();
            this.CoilStripMenuItem = new ToolStripMenuItem();
            this.JacketStripMenuItem = new ToolStripMenuItem();
            this.OpenToolStripButton = new ToolStripButton();
            this.SaveToolStripButton = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.RunToolStripButton = new ToolStripButton();
            this.ClearToolStripButton = new ToolStripButton();
            this.ToWordtoolStripButton = new ToolStripButton();
            this.shellAndTubeToolStripMenuItem1 = new ToolStripMenuItem();
            this.MainFormMenuStrip.SuspendLayout();
            this.MainFormStandartToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainFormMenuStrip
            // 
            this.MainFormMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.FileToolStripMenuItem,
            this.CalculationToolStripMenuItem,
            this.ServiceToolStripMenuItem,
            this.WindowToolStripMenuItem,
            this.HelpToolStripMenuItem});
            this.MainFormMenuStrip.Location = new Point(0, 0);
            this.MainFormMenuStrip.MdiWindowListItem = this.WindowToolStripMenuItem;
            this.MainFormMenuStrip.Name = "MainFormMenuStrip";
            this.MainFormMenuStrip.Size = new Size(803, 24);
            this.MainFormMenuStrip.TabIndex = 0;
            this.MainFormMenuStrip.Text = "menuStrip1";
            // 
            // FileToolStripMenuItem
            // 
            this.FileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.CreateToolStripMenuItem,
            this.OpenToolStripMenuItem,
            this.SaveToolStripMenuItem,
            this.SaveAsToolStripMenuItem,
            this.CloseToolStripMenuItem,
            this.toolStripMenuItem1,
            this.QuitToolStripMenuItem});
            this.FileToolStripMenuItem.Name = "FileToolStripMenuItem";
            this.FileToolStripMenuItem.Size = new Size(51, 20);
            this.FileToolStripMenuItem.Text = "&Файл";
            // 
            // CreateToolStripMenuItem
            // 
            this.CreateToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.AnnularTubeToolStripMenuItem,
            this.ShellAndTubeToolStripMenuItem,
            this.PlateToolStripMenuItem,
            this.CoilToolStripMenuItem,
            this.JacketToolStripMenuItem});
            this.CreateToolStripMenuItem.Image = global::HeatExchange.Properties.Resources.DocumentHS;
            this.CreateToolStripMenuItem.Name = "CreateToolStripMenuItem";
            this.CreateToolStripMenuItem.Size = new Size(182, 22);
            this.CreateToolStripMenuItem.Text = "Созд&ать";
            // 
            // AnnularTubeToolStripMenuItem
            // 
            this.AnnularTubeToolStripMenuItem.Name = "AnnularTubeToolStripMenuItem";
            this.AnnularTubeToolStripMenuItem.Size = new Size(196, 22);
            this.AnnularTubeToolStripMenuItem.Text = "Труба-в-Трубе";
            this.AnnularTubeToolStripMenuItem.Click += new EventHandler(this.AnnularTubeToolStripMenuItem_Click);
            // 
            // ShellAndTubeToolStripMenuItem
            // 
            this.ShellAndTubeToolStripMenuItem.Name = "ShellAndTubeToolStripMenuItem";
            this.ShellAndTubeToolStripMenuItem.Size = new Size(196, 22);
            this.ShellAndTubeToolStripMenuItem.Text = "Кожухотрубчатый";
            this.ShellAndTubeToolStripMenuItem.Click += new EventHandler(this.ShellAndTubeToolStripMenuItem_Click);
            // 
            // PlateToolStripMenuItem
            // 
            this.PlateToolStripMenuItem.Name = "PlateToolStripMenuItem";
            this.PlateToolStripMenuItem.Size = new Size(196, 22);
            this.PlateToolStripMenuItem.Text = "Пластинчатый";
            this.PlateToolStripMenuItem.Click += new EventHandler(this.PlateToolStripMenuItem_Click);
            // 
            // CoilToolStripMenuItem
            // 
            this.CoilToolStripMenuItem.Name = "CoilToolStripMenuItem";
            this.CoilToolStripMenuItem.Size = new Size(196, 22);
            this.CoilToolStripMenuItem.Text = "Внутренний змеевик";
            this.CoilToolStripMenuItem.Click += new EventHandler(this.CoilToolStripMenuItem_Click);
            // 
            // JacketToolStripMenuItem
            // 
            this.JacketToolStripMenuItem.Name = "JacketToolStripMenuItem";
            this.JacketToolStripMenuItem.Size = new Size(196, 22);
            this.JacketToolStripMenuItem.Text = "Рубашка";
            this.JacketToolStripMenuItem.Click += new EventHandler(this.JacketToolStripMenuItem_Click);
            // 
            // OpenToolStripMenuItem
            // 
            this.OpenToolStripMenuItem.Image = global::HeatExchange.Properties.Resources.openHS;
            this.OpenToolStripMenuItem.Name = "OpenToolStripMenuItem";
            this.OpenToolStripMenuItem.ShortcutKeys = Keys.O | Keys.Control;
            this.OpenToolStripMenuItem.Size = new Size(182, 22);
            this.OpenToolStripMenuItem.Text = "&Открыть";
            this.OpenToolStripMenuItem.Click += new EventHandler(this.OpenToolStripMenuItem_Click);
            // 
            // SaveToolStripMenuItem
            // 
            this.SaveToolStripMenuItem.Image = global::HeatExchange.Properties.Resources.saveHS;
            this.SaveToolStripMenuItem.Name = "SaveToolStripMenuItem";
            this.SaveToolStripMenuItem.ShortcutKeys = Keys.S | Keys.Control;
            this.SaveToolStripMenuItem.Size = new Size(182, 22);
            this.SaveToolStripMenuItem.Text = "&Сохранить";
            this.SaveToolStripMenuItem.Click += new EventHandler(this.SaveToolStripMenuItem_Click);
            // 
            // SaveAsToolStripMenuItem
            // 
            this.SaveAsToolStripMenuItem.Name = "SaveAsToolStripMenuItem";
            this.SaveAsToolStripMenuItem.Size = new Size(182, 22);
            this.SaveAsToolStripMenuItem.Text = "Со&хранить как";
            this.SaveAsToolStripMenuItem.Click += new EventHandler(this.SaveAsToolStripMenuItem_Click);
            // 
            // CloseToolStripMenuItem
            // 
            this.CloseToolStripMenuItem.Name = "CloseToolStripMenuItem";
            this.CloseToolStripMenuItem.ShortcutKeys = Keys.W | Keys.Control;
            this.CloseToolStripMenuItem.Size = new Size(182, 22);
            this.CloseToolStripMenuItem.Text = "&Закрыть";
            this.CloseToolStripMenuItem.Click += new EventHandler(this.CloseToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new Size(179, 6);
            // 
            // QuitToolStripMenuItem
            // 
            this.QuitToolStripMenuItem.Name = "QuitToolStripMenuItem";
            this.QuitToolStripMenuItem.Size = new Size(182, 22);
            this.QuitToolStripMenuItem.Text = "В&ыход";
            this.QuitToolStripMenuItem.Click += new EventHandler(this.QuitToolStripMenuItem_Click);
            // 
            // CalculationToolStripMenuItem
            // 
            this.CalculationToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.RunToolStripMenuItem,
            this.ClearToolStripMenuItem,
            this.ToWordToolStripMenuItem});
            this.CalculationToolStripMenuItem.Name = "CalculationToolStripMenuItem";
            this.CalculationToolStripMenuItem.Size = new Size(60, 20);
            this.CalculationToolStripMenuItem.Text = "Расчет";
            // 
            // RunToolStripMenuItem
            // 
            this.RunToolStripMenuItem.Image = global::HeatExchange.Properties.Resources.FormRunHS;
            this.RunToolStripMenuItem.Name = "RunToolStripMenuItem";
            this.RunToolStripMenuItem.ShortcutKeys = Keys.F5;
            this.RunToolStripMenuItem.Size = new Size(213, 22);
            this.RunToolStripMenuItem.Text = "Рассчитать";
            this.RunToolStripMenuItem.Click += new EventHandler(this.RunToolStripMenuItem_Click);
            // 
            // ClearToolStripMenuItem
            // 
            this.ClearToolStripMenuItem.Image = global::HeatExchange.Properties.Resources.DeleteHS;
            this.ClearToolStripMenuItem.Name = "ClearToolStripMenuItem";
            this.ClearToolStripMenuItem.Size = new Size(213, 22);
            this.ClearToolStripMenuItem.Text = "Очистить окно расчета";
            this.ClearToolStripMenuItem.Click += new EventHandler(this.ClearToolStripMenuItem_Click);
            // 
            // ToWordToolStripMenuItem
            // 
            this.ToWordToolStripMenuItem.Image = (Image)resources.GetObject("ToWordToolStripMenuItem.Image");
            this.ToWordToolStripMenuItem.Name = "ToWordToolStripMenuItem";
            this.ToWordToolStripMenuItem.Size = new Size(213, 22);
            this.ToWordToolStripMenuItem.Text = "Передать в MS Word";
            this.ToWordToolStripMenuItem.Click += new EventHandler(this.ToWordToolStripMenuItem_Click);
            // 
            // ServiceToolStripMenuItem
            // 
            this.ServiceToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.substancesPropertiesToolStripMenuItem,
            this.shellAndTubeToolStripMenuItem1,
            this.toolStripMenuItem2,
            this.PreferencesToolStripMenuItem});
            this.ServiceToolStripMenuItem.Name = "ServiceToolStripMenuItem";
            this.ServiceToolStripMenuItem.Size = new Size(62, 20);
            this.ServiceToolStripMenuItem.Text = "С&ервис";
            // 
            // substancesPropertiesToolStripMenuItem
            // 
            this.substancesPropertiesToolStripMenuItem.Name = "substancesPropertiesToolStripMenuItem";
            this.substancesPropertiesToolStripMenuItem.Size = new Size(225, 22);
            this.substancesPropertiesToolStripMenuItem.Text = "Характеристики веществ";
            this.substancesPropertiesToolStripMenuItem.Click += new EventHandler(this.substancesPropertiesToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new Size(222, 6);
            // 
            // PreferencesToolStripMenuItem
            // 
            this.PreferencesToolStripMenuItem.Name = "PreferencesToolStripMenuItem";
            this.PreferencesToolStripMenuItem.Size = new Size(225, 22);
            this.PreferencesToolStripMenuItem.Text = "П&араметры...";
            this.PreferencesToolStripMenuItem.Click += new EventHandler(this.PreferencesToolStripMenuItem_Click);
            // 
            // WindowToolStripMenuItem
            // 
            this.WindowToolStripMenuItem.Name = "WindowToolStripMenuItem";
            this.WindowToolStripMenuItem.Size = new Size(49, 20);
            this.WindowToolStripMenuItem.Text = "&Окно";
            // 
            // HelpToolStripMenuItem
            // 
            this.HelpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.DescriptionToolStripMenuItem,
            this.toolStripMenuItem3,
            this.AboutToolStripMenuItem});
            this.HelpToolStripMenuItem.Name = "HelpToolStripMenuItem";
            this.HelpToolStripMenuItem.Size = new Size(69, 20);
            this.HelpToolStripMenuItem.Text = "&Справка";
            // 
            // DescriptionToolStripMenuItem
            // 
            this.DescriptionToolStripMenuItem.Name = "DescriptionToolStripMenuItem";
            this.DescriptionToolStripMenuItem.Size = new Size(164, 22);
            this.DescriptionToolStripMenuItem.Text = "Руководство";
            this.DescriptionToolStripMenuItem.Click += new EventHandler(this.DescriptionToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new Size(161, 6);
            // 
            // AboutToolStripMenuItem
            // 
            this.AboutToolStripMenuItem.Name = "AboutToolStripMenuItem";
            this.AboutToolStripMenuItem.Size = new Size(164, 22);
            this.AboutToolStripMenuItem.Text = "&О программе...";
            this.AboutToolStripMenuItem.Click += new EventHandler(this.AboutToolStripMenuItem_Click);
            // 
            // MainFormStandartToolStrip
            // 
            this.MainFormStandartToolStrip.Items.AddRange(new ToolStripItem[] {
            this.NewToolStripSplitButton,
            this.OpenToolStripButton,
            this.SaveToolStripButton,
            this.toolStripSeparator1,
            this.RunToolStripButton,
            this.ClearToolStripButton,
            this.ToWordtoolStripButton});
            this.MainFormStandartToolStrip.Location = new Point(0, 24);
            this.MainFormStandartToolStrip.Name = "MainFormStandartToolStrip";
            this.MainFormStandartToolStrip.Size = new Size(803, 25);
            this.MainFormStandartToolStrip.TabIndex = 2;
            this.MainFormStandartToolStrip.Text = "toolStrip1";
            // 
            // NewToolStripSplitButton
            // 
            this.NewToolStripSplitButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.NewToolStripSplitButton.DropDownItems.AddRange(new ToolStripItem[] {
            this.AnnularStripMenuItem,
            this.ShellStripMenuItem,
            this.PlateStripMenuItem,
            this.CoilStripMenuItem,
            this.JacketStripMenuItem});
            this.NewToolStripSplitButton.Image = global::HeatExchange.Properties.Resources.DocumentHS;
            this.NewToolStripSplitButton.ImageTransparentColor = Color.Magenta;
            this.NewToolStripSplitButton.Name = "NewToolStripSplitButton";
            this.NewToolStripSplitButton.Size = new Size(32, 22);
            this.NewToolStripSplitButton.Text = "Новый расчет";
            this.NewToolStripSplitButton.ButtonClick += new EventHandler(this.NewToolStripSplitButton_ButtonClick);
            // 
            // AnnularStripMenuItem
            // 
            this.AnnularStripMenuItem.Name = "AnnularStripMenuItem";
            this.AnnularStripMenuItem.Size = new Size(196, 22);
            this.AnnularStripMenuItem.Text = "Труба-в-трубе";
            this.AnnularStripMenuItem.Click += new EventHandler(this.AnnularTubeToolStripMenuItem_Click);
            // 
            // ShellStripMenuItem
            // 
            this.ShellStripMenuItem.Name = "ShellStripMenuItem";
            this.ShellStripMenuItem.Size = new Size(196, 22);
            this.ShellStripMenuItem.Text = "Кожухотрубчатый";
            this.ShellStripMenuItem.Click += new EventHandler(this.ShellAndTubeToolStripMenuItem_Click);
            // 
            // PlateStripMenuItem
            // 
            this.PlateStripMenuItem.Name = "PlateStripMenuItem";
            this.PlateStripMenuItem.Size = new Size(196, 22);
            this.PlateStripMenuItem.Text = "Пластинчатый";
            this.PlateStripMenuItem.Click += new EventHandler(this.PlateToolStripMenuItem_Click);
            // 
            // CoilStripMenuItem
            // 
            this.CoilStripMenuItem.Name = "CoilStripMenuItem";
            this.CoilStripMenuItem.Size = new Size(196, 22);
            this.CoilStripMenuItem.Text = "Внутренний змеевик";
            this.CoilStripMenuItem.Click += new EventHandler(this.CoilToolStripMenuItem_Click);
            // 
            // JacketStripMenuItem
            // 
            this.JacketStripMenuItem.Name = "JacketStripMenuItem";
            this.JacketStripMenuItem.Size = new Size(196, 22);
            this.JacketStripMenuItem.Text = "Рубашка";
            this.JacketStripMenuItem.Click += new EventHandler(this.JacketToolStripMenuItem_Click);
            // 
            // OpenToolStripButton
            // 
            this.OpenToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.OpenToolStripButton.Image = global::HeatExchange.Properties.Resources.openHS;
            this.OpenToolStripButton.ImageTransparentColor = Color.Magenta;
            this.OpenToolStripButton.Name = "OpenToolStripButton";
            this.OpenToolStripButton.Size = new Size(23, 22);
            this.OpenToolStripButton.Text = "Открыть расчет";
            this.OpenToolStripButton.Click += new EventHandler(this.OpenToolStripMenuItem_Click);
            // 
            // SaveToolStripButton
            // 
            this.SaveToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.SaveToolStripButton.Image = global::HeatExchange.Properties.Resources.saveHS;
            this.SaveToolStripButton.ImageTransparentColor = Color.Magenta;
            this.SaveToolStripButton.Name = "SaveToolStripButton";
            this.SaveToolStripButton.Size = new Size(23, 22);
            this.SaveToolStripButton.Text = "Сохранить расчет";
            this.SaveToolStripButton.Click += new EventHandler(this.SaveToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 25);
            // 
            // RunToolStripButton
            // 
            this.RunToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.RunToolStripButton.Image = global::HeatExchange.Properties.Resources.FormRunHS;
            this.RunToolStripButton.ImageTransparentColor = Color.Magenta;
            this.RunToolStripButton.Name = "RunToolStripButton";
            this.RunToolStripButton.Size = new Size(23, 22);
            this.RunToolStripButton.Text = "Рассчитать";
            this.RunToolStripButton.Click += new EventHandler(this.RunToolStripMenuItem_Click);
            // 
            // ClearToolStripButton
            // 
            this.ClearToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.ClearToolStripButton.Image = global::HeatExchange.Properties.Resources.DeleteHS;
            this.ClearToolStripButton.ImageTransparentColor = Color.Magenta;
            this.ClearToolStripButton.Name = "ClearToolStripButton";
            this.ClearToolStripButton.Size = new Size(23, 22);
            this.ClearToolStripButton.Text = "Очистить окно расчета";
            this.ClearToolStripButton.Click += new EventHandler(this.ClearToolStripMenuItem_Click);
            // 
            // ToWordtoolStripButton
            // 
            this.ToWordtoolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.ToWordtoolStripButton.Image = (Image)resources.GetObject("ToWordtoolStripButton.Image");
            this.ToWordtoolStripButton.ImageTransparentColor = Color.Magenta;
            this.ToWordtoolStripButton.Name = "ToWordtoolStripButton";
            this.ToWordtoolStripButton.Size = new Size(23, 22);
            this.ToWordtoolStripButton.Text = "Передать в MS Word";
            this.ToWordtoolStripButton.Click += new EventHandler(this.ToWordToolStripMenuItem_Click);
            // 
            // shellAndTubeToolStripMenuItem1
            // 
            this.shellAndTubeToolStripMenuItem1.Name = "shellAndTubeToolStripMenuItem1";
            this.shellAndTubeToolStripMenuItem1.Size = new Size(282, 22);
            this.shellAndTubeToolStripMenuItem1.Text = "Кожухотрубчатые теплообменники";
            this.shellAndTubeToolStripMenuItem1.Click += new EventHandler(this.shellAndTubeToolStripMenuItem1_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(803, 440);
            this.Controls.Add(this.MainFormStandartToolStrip);
            this.Controls.Add(this.MainFormMenuStrip);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.IsMdiContainer = true;
            this.MainMenuStrip = this.MainFormMenuStrip;
            this.Name = "MainForm";
            this.Text = "MainForm";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.MainForm_Load);
            this.FormClosing += new FormClosingEventHandler(this.MainForm_FormClosing);
            this.MainFormMenuStrip.ResumeLayout(false);
            this.MainFormMenuStrip.PerformLayout();
            this.MainFormStandartToolStrip.ResumeLayout(false);
            this.MainFormStandartToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


		/// <summary>
		/// Only builds controls; the database connection and the settings are set up later, in the
		/// Load handler.
		/// </summary>
		public MainForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        #region Private Methods

        private void QuitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Application.Exit asks each open form to close, which raises FormClosing here and so
            // closes the shared connection.
            Application.Exit();
        }

        /// <summary>
        /// Creation pattern shared by all five exchanger types: MdiParent is set before Show so the
        /// form opens inside this window, and the model is assigned before UseMiscUnit is copied
        /// onto it from settings. SetApparatImage is called only after HeatExchanger is assigned.
        /// </summary>
        private void AnnularTubeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HeatExchangerForm document = new HeatExchangerForm();

            document.MdiParent = this;
            document.HeatExchanger = new AnnularTube();
            document.HeatExchanger.UseMiscUnit = 
                HeatExchange.Properties.Settings.Default.UseMiscUnitsFlag;
            document.SetApparatImage();
            document.Show();
        }

        /// <summary>
        /// Same steps as the annular handler, with a ShellAndTube model.
        /// </summary>
        private void ShellAndTubeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HeatExchangerForm document = new HeatExchangerForm();

            document.MdiParent = this;
            document.HeatExchanger = new ShellAndTube();
            document.HeatExchanger.UseMiscUnit =
                HeatExchange.Properties.Settings.Default.UseMiscUnitsFlag;
            document.SetApparatImage();
            document.Show();
        }

        /// <summary>
        /// Sets the title, creates the shared database connection, docks tool-strip panels on all
        /// four edges and reloads the settings.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            Assembly thisAssembly;
            StringBuilder sb;
            Version ver;

            thisAssembly = Assembly.GetExecutingAssembly();

            sb = new System.Text.StringBuilder();

            ver = thisAssembly.GetName().Version;

            this.Text = string.Format("Расчет теплообменников демонстрационная версия {0}",
                ver.ToString());
            
            // Jet 4.0 provider pointed at the db folder under the startup path; for a startup path
            // C:\App the source is C:\App\db\HeatTransferProperties.mdb.
            sb.Append("Provider=Microsoft.Jet.OLEDB.4.0;");
            sb.Append("Data Source=");
            sb.Append(Application.StartupPath);
            sb.Append("\\db\\HeatTransferProperties.mdb;");

            // Stored in a static field so the open handler can pass it to the substances and
            // FormClosing can close it.
            MyUtils.DbConnection = new OleDbConnection(sb.ToString());

            ToolStripPanel tspTop = new ToolStripPanel();
            ToolStripPanel tspBottom = new ToolStripPanel();
            ToolStripPanel tspLeft = new ToolStripPanel();
            ToolStripPanel tspRight = new ToolStripPanel();

            tspTop.Dock = DockStyle.Top;
            tspBottom.Dock = DockStyle.Bottom;
            tspLeft.Dock = DockStyle.Left;
            tspRight.Dock = DockStyle.Right;

            // Under Mono the strip is shown only when it joins a panel that already has its window,
            // and from the top of the form.
            this.Controls.Add(tspTop);
            MainFormStandartToolStrip.SendToBack();
            tspTop.Join(MainFormStandartToolStrip);
            this.Controls.Add(tspBottom);
            this.Controls.Add(tspLeft);
            this.Controls.Add(tspRight);
            MainFormMenuStrip.Dock = DockStyle.Top;
            this.Controls.Add(MainFormMenuStrip);
            // Adding it again sends it to the back on Windows, not under Mono.
            MainFormMenuStrip.SendToBack();

            // Runs last, after the controls are in place.
            this.LoadPreferences();
        }
        
        /// <summary>
        /// Reload discards any unsaved in-memory changes and rereads the stored values.
        /// </summary>
        public void LoadPreferences() 
        {
            Settings.Default.Reload();
        }
        /// <summary>
        /// Persists the current values, including the fonts copied in by the preferences handler.
        /// </summary>
        public void SavePreferences() 
        {
            Settings.Default.Save();
        }
        private void CloseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Acts on the active child only; with no child open, nothing happens.
            if (this.ActiveMdiChild != null)
            {
                this.ActiveMdiChild.Close();
            }
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Assumes Load has already assigned MyUtils.DbConnection.
            MyUtils.DbConnection.Close();
        }

        /// <summary>
        /// Asks for a .he file, deserializes an exchanger from it, links its substances to the
        /// database, then shows it in a new child form.
        /// </summary>
        private void OpenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            BasicHeatExchanger heat_exchanger = null;
            HeatExchangerForm document = null;
            Stream myStream;
            BinaryFormatter bf = new BinaryFormatter();
            // The binder must be in place before Deserialize, so it can refuse foreign types
            // before any object of them is built.
            bf.Binder = new CalculationBinder();

            ofd.Filter = "Расчеты теплообменников (*.he)|*.he|Все файлы (*.*)|*.*";
            ofd.FilterIndex = 1;
            ofd.RestoreDirectory = true;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                document = new HeatExchangerForm();

                document.MdiParent = this;
                document.DocFileName = ofd.FileName;

                // The stream is closed in the finally block whether deserialization succeeds or
                // throws.
                myStream = File.Open(document.DocFileName, FileMode.Open);
                try
                {
                    heat_exchanger = bf.Deserialize(myStream) as BasicHeatExchanger;
                }
                catch (SerializationException exc)
                {
                    // Not a calculation file, or one holding a type other than the program's own.
                    MessageBox.Show(exc.Message, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Only a SerializationException is caught: the form that was never shown is
                    // disposed and the handler returns.
                    document.Dispose();
                    return;
                }
                finally
                {
                    myStream.Close();
                }

                document.HeatExchanger = heat_exchanger;

                // Loop 1 substance loads its characteristics and properties from the shared
                // connection, then takes its process and phase from the exchanger's loop-1 fields.
                heat_exchanger.Mix1.ReadCharacteristicsFromDB(MyUtils.DbConnection);
                heat_exchanger.Mix1.ReadCharactPropertiesFromDB(MyUtils.DbConnection);
                heat_exchanger.Mix1.HeatProcess = heat_exchanger.HeatProcess1;
                heat_exchanger.Mix1.IsLiquid = heat_exchanger.IsLiquid1;
                heat_exchanger.Mix1.LoopNumber = 1;
                // The type is matched by its name as a string, so a subclass with another name
                // counts as not shell-and-tube. IsMultiCalc is true only when UseTemperature and
                // IsProduct1 both hold and the process is not NoAggregativeChange. For example, a
                // shell-and-tube file with both flags true but NoAggregativeChange gives false.
                if (string.Equals(heat_exchanger.GetType().Name,"ShellAndTube")) 
                {
                    heat_exchanger.Mix1.IsMultiCalc = (heat_exchanger as ShellAndTube).UseTemperature &&
                        heat_exchanger.IsProduct1 &&
                        (!(heat_exchanger.HeatProcess1 == BasicHeatExchanger.HeatProcesses.NoAggregativeChange));
                }
				else
				{
                    heat_exchanger.Mix1.IsMultiCalc = false;
				}
                // Loop 2 repeats the same steps with the loop-2 fields.
                heat_exchanger.Mix2.ReadCharacteristicsFromDB(MyUtils.DbConnection);
                heat_exchanger.Mix2.ReadCharactPropertiesFromDB(MyUtils.DbConnection);
                heat_exchanger.Mix2.HeatProcess = heat_exchanger.HeatProcess2;
                heat_exchanger.Mix2.IsLiquid = heat_exchanger.IsLiquid2;
                heat_exchanger.Mix2.LoopNumber = 2;
                if (string.Equals(heat_exchanger.GetType().Name,"ShellAndTube"))
                {
                    heat_exchanger.Mix2.IsMultiCalc = (heat_exchanger as ShellAndTube).UseTemperature && 
                        heat_exchanger.IsProduct2 &&
                        (!(heat_exchanger.HeatProcess2 == BasicHeatExchanger.HeatProcesses.NoAggregativeChange));
                }
				else
				{
                    heat_exchanger.Mix2.IsMultiCalc = false;
				}
                heat_exchanger.WallMaterialSubstance.ReadCharactPropertiesFromDB(MyUtils.DbConnection);
                heat_exchanger.WallMaterialSubstance.ReadCharacteristicsFromDB(MyUtils.DbConnection);
                // The unit choice comes from the current settings, not from the file.
                heat_exchanger.UseMiscUnit = HeatExchange.Properties.Settings.Default.UseMiscUnitsFlag;
                // Only a Jacket has an insulation material, and only a ShellAndTube has tabulated
                // characteristics to load.
                if (string.Equals(heat_exchanger.GetType().Name,"Jacket"))
                {
                    (heat_exchanger as Jacket).InsulationMaterialSubstance.ReadCharactPropertiesFromDB(MyUtils.DbConnection);
                    (heat_exchanger as Jacket).InsulationMaterialSubstance.ReadCharacteristicsFromDB(MyUtils.DbConnection);
                }

                if (string.Equals(heat_exchanger.GetType().Name,"ShellAndTube"))
                {
                    (heat_exchanger as ShellAndTube).ShellAndTubeCharacteristics.ReadCharacteristicsFromDB(MyUtils.DbConnection);
                }
                // The image is set only after the model and its substances are fully prepared.
                document.SetApparatImage();
                document.Show();


            }
        }

        private void SaveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Ignores children of other types, such as the substance reference window. Passes
            // false here, while Save As passes true; that flag is the only difference between the
            // two handlers.
            if ((this.ActiveMdiChild != null)&&
                (this.ActiveMdiChild is HeatExchangerForm))
            {
                (this.ActiveMdiChild as HeatExchangerForm).SaveDocument(false);
            }
        }

        private void NewToolStripSplitButton_ButtonClick(object sender, EventArgs e)
        {
            // Clicking the button part only opens the list, so a new calculation always starts
            // from a choice of exchanger type.
            this.NewToolStripSplitButton.ShowDropDown();
        }

        private void SaveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if ((this.ActiveMdiChild != null)&&
                (this.ActiveMdiChild is HeatExchangerForm))
            {
                (this.ActiveMdiChild as HeatExchangerForm).SaveDocument(true);
            }
        }

        /// <summary>
        /// Same creation steps with an InternalCoil model.
        /// </summary>
        private void CoilToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HeatExchangerForm document = new HeatExchangerForm();

            document.MdiParent = this;
            document.HeatExchanger = new InternalCoil();
            document.HeatExchanger.UseMiscUnit =
                HeatExchange.Properties.Settings.Default.UseMiscUnitsFlag;
            document.SetApparatImage();
            document.Show();
        }

        /// <summary>
        /// Same creation steps with a Plate model.
        /// </summary>
        private void PlateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HeatExchangerForm document = new HeatExchangerForm();

            document.MdiParent = this;
            document.HeatExchanger = new Plate();
            document.HeatExchanger.UseMiscUnit =
                HeatExchange.Properties.Settings.Default.UseMiscUnitsFlag;
            document.SetApparatImage();
            document.Show();
        }

        /// <summary>
        /// Same creation steps with a Jacket model.
        /// </summary>
        private void JacketToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HeatExchangerForm document = new HeatExchangerForm();

            document.MdiParent = this;
            document.HeatExchanger = new Jacket();
            document.HeatExchanger.UseMiscUnit =
                HeatExchange.Properties.Settings.Default.UseMiscUnitsFlag;
            document.SetApparatImage();
            document.Show();
        }

        private void RunToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The exact type name "HeatExchangerForm" must match, so the reference windows are
            // skipped.
            if ((this.ActiveMdiChild != null) &&
                this.ActiveMdiChild.GetType().Name.Equals("HeatExchangerForm"))
            {
                (this.ActiveMdiChild as HeatExchangerForm).Calculate();
            }
        }

        private void ClearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same active-child check as Run, then results are cleared.
            if ((this.ActiveMdiChild != null) &&
                this.ActiveMdiChild.GetType().Name.Equals("HeatExchangerForm"))
            {
                (this.ActiveMdiChild as HeatExchangerForm).ClearResults();
            }
        }

        private void ToWordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same active-child check as Run, then the calculation is exported to Word.
            if ((this.ActiveMdiChild != null) &&
                this.ActiveMdiChild.GetType().Name.Equals("HeatExchangerForm"))
            {
                (this.ActiveMdiChild as HeatExchangerForm).ToWinWord();
            }
        }

        /// <summary>
        /// Shows the preferences dialog modally. Only on OK are the four fonts copied into
        /// settings, each open child refreshed and the settings saved; Cancel changes and saves
        /// nothing.
        /// </summary>
        private void PreferencesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PreferencesForm pref_form = new PreferencesForm();
            pref_form.StartPosition = FormStartPosition.CenterParent;
            if (pref_form.ShowDialog() == DialogResult.OK)
            {
                Settings.Default.Header1Font = pref_form.linesFormatter.Header1Font;
                Settings.Default.Header2Font = pref_form.linesFormatter.Header2Font;
                Settings.Default.Header3Font = pref_form.linesFormatter.Header3Font;
                Settings.Default.TextFont = pref_form.linesFormatter.TextFont;
                foreach(Form f in this.MdiChildren)
                {
                    // Dispatches on type name. The two reference windows refresh their column
                    // visibility, and every other child is handled as a HeatExchangerForm that
                    // re-reads UseMiscUnitsFlag and redraws its property grid.
                    switch (f.GetType().Name)
                    {
                        case "SubstancesPropertiesForm":
                            (f as SubstancesPropertiesForm).SetDataGridViewColumnVisible();
                            break;
                        case "ShellAndTubeForm":
                            (f as ShellAndTubeForm).SetDataGridViewColumnVisible();
                            break;
                        default:
                            (f as HeatExchangerForm).HeatExchanger.UseMiscUnit =
                                HeatExchange.Properties.Settings.Default.UseMiscUnitsFlag;
                            (f as HeatExchangerForm).RefreshPropertyGrid();
                            break;
                    }
                }

                // Saved after the children are updated, so disk and screen show the same values.
                this.SavePreferences();
            }
        }

        /// <summary>
        /// Modal, centered on this window.
        /// </summary>
        private void AboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HeAboutBox about_box = new HeAboutBox();
            about_box.StartPosition = FormStartPosition.CenterParent;
            about_box.ShowDialog();
        }

        private void substancesPropertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Keeps a single instance: if one is already open, the main window is maximized, the
            // existing child is activated and no new one is made.
            foreach (Form f in this.MdiChildren)
            {
                if (f.GetType().Name.Equals("SubstancesPropertiesForm"))
                {
                    this.WindowState = FormWindowState.Maximized;
                    this.ActivateMdiChild(f);
                    f.Activate();
                    return;
                }
            }
            SubstancesPropertiesForm document = new SubstancesPropertiesForm();

            document.MdiParent = this;
            document.Show();
        }

        private void DescriptionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();

            // Process.Start opens the manual with the program the shell associates with .doc; any
            // failure, such as a missing file, is shown in a message box.
            sb.Append(Application.StartupPath);
            sb.Append(@".\HeatExchange.doc");
            try
            {
                System.Diagnostics.Process.Start(sb.ToString());
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void shellAndTubeToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Same single-instance search as the substances window, here for ShellAndTubeForm.
            foreach (Form f in this.MdiChildren)
            {
                if (f.GetType().Name.Equals("ShellAndTubeForm"))
                {
                    this.WindowState = FormWindowState.Maximized;
                    this.ActivateMdiChild(f);
                    f.Activate();
                    return;
                }
            }
            ShellAndTubeForm document = new ShellAndTubeForm();

            document.MdiParent = this;
            document.Show();
        }
        #endregion

        /// <summary>
        /// A calculation file holds the exchanger and what it is made of, all types of the program
        /// itself; any other type in a file is refused before an object of it is made.
        /// </summary>
        private class CalculationBinder : SerializationBinder
        {
            /// <summary>
            /// Compares only the simple assembly name, so version and culture are ignored. Any type
            /// from another assembly, such as a framework generic list, is refused with a
            /// SerializationException naming the type, which the open handler catches and shows.
            /// Allowed names are resolved inside the program's own assembly.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                Assembly program = typeof(BasicHeatExchanger).Assembly;
                if (new AssemblyName(assemblyName).Name != program.GetName().Name)
                    throw new SerializationException("Файл не является расчетом теплообменника: в нем есть " + typeName);
                return program.GetType(typeName);
            }
        }
    }
}
