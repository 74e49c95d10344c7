/*
 * Lays out an administration view of five group boxes docked down the top. Each box holds a row of
 * three label and button pairs, and the third box has one more pair in a second row. Every button
 * click becomes a CommandEventArgs built from that button's own baa.bij call. That argument and
 * the clicked button are passed to OnCommandInvoked, inherited from AppViewBase. The view keeps no
 * data, and the command's effect is left to whoever handles that call.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Events;

namespace Welvorio.RichClient.MC3Controls.View.Administration;

public class ConfigEntityEventScripts : AppViewBase
{
	private AppLabel group1FirstLabel;

	private AppButton group1FirstButton;

	private AppButton group2FirstButton;

	private AppButton group3FirstButton;

	private AppButton group4FirstButton;

	private AppButton group5FirstButton;

	private AppLabel group1SecondLabel;

	private AppButton group1ThirdButton;

	private AppButton group2ThirdButton;

	private AppButton group3ThirdButton;

	private AppButton group4ThirdButton;

	private AppButton group5ThirdButton;

	private AppLabel group1ThirdLabel;

	private AppButton group1SecondButton;

	private AppButton group2SecondButton;

	private AppButton group3SecondButton;

	private AppButton group4SecondButton;

	private AppButton group5SecondButton;

	private AppLabel group3ExtraLabel;

	private AppButton group3ExtraButton;

	private GroupBox groupBox1;

	private GroupBox groupBox2;

	private AppLabel group2FirstLabel;

	private AppLabel group2SecondLabel;

	private AppLabel group2ThirdLabel;

	private GroupBox groupBox3;

	private AppLabel group3FirstLabel;

	private AppLabel group3SecondLabel;

	private AppLabel group3ThirdLabel;

	private GroupBox groupBox4;

	private AppLabel group4FirstLabel;

	private AppLabel group4SecondLabel;

	private AppLabel group4ThirdLabel;

	private GroupBox groupBox5;

	private AppLabel group5FirstLabel;

	private AppLabel group5SecondLabel;

	private AppLabel group5ThirdLabel;

	
	private IContainer components;

	public ConfigEntityEventScripts()
	{
		InitializeComponent();
	}

	
	/// <summary>
	/// The designer container is released only on an explicit dispose, not from a finalizer, and
	/// the base class is called afterwards in every case.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	
	/// <summary>
	/// Layout is suspended on the five boxes and the view before any property is set and resumed at
	/// the end, so positions apply in one pass. In each row, labels sit at x 6, 128 and 250 with
	/// width 86, and each button sits 6 px after its label (6 + 86 + 6 = 98). Labels take even tab
	/// indexes with TabStop off, so Tab steps only through the buttons, left to right. The boxes
	/// are added in reverse because, with DockStyle.Top, the last one added docks topmost, which
	/// puts groupBox1 first.
	/// </summary>
	private void InitializeComponent()
	{
		this.group1FirstLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
		this.group1FirstButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
		this.group2FirstButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
		this.group3FirstButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
		this.group4FirstButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
		this.group5FirstButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
		this.group1SecondLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
		this.group1ThirdButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
		this.group2ThirdButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
		this.group3ThirdButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
		this.group4ThirdButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
		this.group5ThirdButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
		this.group1ThirdLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
		this.group1SecondButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
		this.group2SecondButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
		this.group3SecondButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
		this.group4SecondButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
		this.group5SecondButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
		this.group3ExtraLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
		this.group3ExtraButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
		this.groupBox1 = new System.Windows.Forms.GroupBox();
		this.groupBox2 = new System.Windows.Forms.GroupBox();
		this.group2FirstLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
		this.group2SecondLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
		this.group2ThirdLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
		this.groupBox3 = new System.Windows.Forms.GroupBox();
		this.group3FirstLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
		this.group3SecondLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
		this.group3ThirdLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
		this.groupBox4 = new System.Windows.Forms.GroupBox();
		this.group4FirstLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
		this.group4SecondLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
		this.group4ThirdLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
		this.groupBox5 = new System.Windows.Forms.GroupBox();
		this.group5FirstLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
		this.group5SecondLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
		this.group5ThirdLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
		this.groupBox1.SuspendLayout();
		this.groupBox2.SuspendLayout();
		this.groupBox3.SuspendLayout();
		this.groupBox4.SuspendLayout();
		this.groupBox5.SuspendLayout();
		base.SuspendLayout();
		this.group1FirstLabel.Caption = baa.bij.BEA();
		this.group1FirstLabel.Location = new System.Drawing.Point(6, 20);
		this.group1FirstLabel.Name = baa.bij.Fe();
		this.group1FirstLabel.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
		this.group1FirstLabel.Size = new System.Drawing.Size(86, 22);
		this.group1FirstLabel.TabIndex = 0;
		this.group1FirstLabel.TabStop = false;
		this.group1FirstLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
		this.group1FirstButton.Caption = baa.bij.sg();
		this.group1FirstButton.Location = new System.Drawing.Point(98, 20);
		this.group1FirstButton.Name = baa.bij.BEa();
		this.group1FirstButton.Size = new System.Drawing.Size(24, 22);
		this.group1FirstButton.TabIndex = 1;
		this.group1FirstButton.Click += new System.EventHandler(group1FirstButton_Click);
		this.group2FirstButton.Caption = baa.bij.sg();
		this.group2FirstButton.Location = new System.Drawing.Point(98, 20);
		this.group2FirstButton.Name = baa.bij.BEB();
		this.group2FirstButton.Size = new System.Drawing.Size(24, 22);
		this.group2FirstButton.TabIndex = 1;
		this.group2FirstButton.Click += new System.EventHandler(group2FirstButton_Click);
		this.group3FirstButton.Caption = baa.bij.sg();
		this.group3FirstButton.Location = new System.Drawing.Point(98, 20);
		this.group3FirstButton.Name = baa.bij.BEb();
		this.group3FirstButton.Size = new System.Drawing.Size(24, 22);
		this.group3FirstButton.TabIndex = 1;
		this.group3FirstButton.Click += new System.EventHandler(group3FirstButton_Click);
		this.group4FirstButton.Caption = baa.bij.sg();
		this.group4FirstButton.Location = new System.Drawing.Point(98, 20);
		this.group4FirstButton.Name = baa.bij.BEC();
		this.group4FirstButton.Size = new System.Drawing.Size(24, 22);
		this.group4FirstButton.TabIndex = 1;
		this.group4FirstButton.Click += new System.EventHandler(group4FirstButton_Click);
		this.group5FirstButton.Caption = baa.bij.sg();
		this.group5FirstButton.Location = new System.Drawing.Point(98, 20);
		this.group5FirstButton.Name = baa.bij.BEc();
		this.group5FirstButton.Size = new System.Drawing.Size(24, 22);
		this.group5FirstButton.TabIndex = 1;
		this.group5FirstButton.Click += new System.EventHandler(group5FirstButton_Click);
		this.group1SecondLabel.Caption = baa.bij.BED();
		this.group1SecondLabel.Location = new System.Drawing.Point(128, 20);
		this.group1SecondLabel.Name = baa.bij.EZ();
		this.group1SecondLabel.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
		this.group1SecondLabel.Size = new System.Drawing.Size(86, 22);
		this.group1SecondLabel.TabIndex = 2;
		this.group1SecondLabel.TabStop = false;
		this.group1SecondLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
		this.group1ThirdButton.Caption = baa.bij.sg();
		this.group1ThirdButton.Location = new System.Drawing.Point(342, 20);
		this.group1ThirdButton.Name = baa.bij.BEd();
		this.group1ThirdButton.Size = new System.Drawing.Size(24, 22);
		this.group1ThirdButton.TabIndex = 5;
		this.group1ThirdButton.Click += new System.EventHandler(group1ThirdButton_Click);
		this.group2ThirdButton.Caption = baa.bij.sg();
		this.group2ThirdButton.Location = new System.Drawing.Point(342, 20);
		this.group2ThirdButton.Name = baa.bij.BEE();
		this.group2ThirdButton.Size = new System.Drawing.Size(24, 22);
		this.group2ThirdButton.TabIndex = 5;
		this.group2ThirdButton.Click += new System.EventHandler(group2ThirdButton_Click);
		this.group3ThirdButton.Caption = baa.bij.sg();
		this.group3ThirdButton.Location = new System.Drawing.Point(342, 20);
		this.group3ThirdButton.Name = baa.bij.BEe();
		this.group3ThirdButton.Size = new System.Drawing.Size(24, 22);
		this.group3ThirdButton.TabIndex = 5;
		this.group3ThirdButton.Click += new System.EventHandler(group3ThirdButton_Click);
		this.group4ThirdButton.Caption = baa.bij.sg();
		this.group4ThirdButton.Location = new System.Drawing.Point(342, 20);
		this.group4ThirdButton.Name = baa.bij.BEF();
		this.group4ThirdButton.Size = new System.Drawing.Size(24, 22);
		this.group4ThirdButton.TabIndex = 5;
		this.group4ThirdButton.Click += new System.EventHandler(group4ThirdButton_Click);
		this.group5ThirdButton.Caption = baa.bij.sg();
		this.group5ThirdButton.Location = new System.Drawing.Point(342, 20);
		this.group5ThirdButton.Name = baa.bij.BEf();
		this.group5ThirdButton.Size = new System.Drawing.Size(24, 22);
		this.group5ThirdButton.TabIndex = 5;
		this.group5ThirdButton.Click += new System.EventHandler(group5ThirdButton_Click);
		this.group1ThirdLabel.Caption = baa.bij.BEG();
		this.group1ThirdLabel.Location = new System.Drawing.Point(250, 20);
		this.group1ThirdLabel.Name = baa.bij.Ex();
		this.group1ThirdLabel.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
		this.group1ThirdLabel.Size = new System.Drawing.Size(86, 22);
		this.group1ThirdLabel.TabIndex = 4;
		this.group1ThirdLabel.TabStop = false;
		this.group1ThirdLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
		this.group1SecondButton.Caption = baa.bij.sg();
		this.group1SecondButton.Location = new System.Drawing.Point(220, 20);
		this.group1SecondButton.Name = baa.bij.BEg();
		this.group1SecondButton.Size = new System.Drawing.Size(24, 22);
		this.group1SecondButton.TabIndex = 3;
		this.group1SecondButton.Click += new System.EventHandler(group1SecondButton_Click);
		this.group2SecondButton.Caption = baa.bij.sg();
		this.group2SecondButton.Location = new System.Drawing.Point(220, 20);
		this.group2SecondButton.Name = baa.bij.BEH();
		this.group2SecondButton.Size = new System.Drawing.Size(24, 22);
		this.group2SecondButton.TabIndex = 3;
		this.group2SecondButton.Click += new System.EventHandler(group2SecondButton_Click);
		this.group3SecondButton.Caption = baa.bij.sg();
		this.group3SecondButton.Location = new System.Drawing.Point(220, 20);
		this.group3SecondButton.Name = baa.bij.BEh();
		this.group3SecondButton.Size = new System.Drawing.Size(24, 22);
		this.group3SecondButton.TabIndex = 3;
		this.group3SecondButton.Click += new System.EventHandler(group3SecondButton_Click);
		this.group4SecondButton.Caption = baa.bij.sg();
		this.group4SecondButton.Location = new System.Drawing.Point(220, 20);
		this.group4SecondButton.Name = baa.bij.BEI();
		this.group4SecondButton.Size = new System.Drawing.Size(24, 22);
		this.group4SecondButton.TabIndex = 3;
		this.group4SecondButton.Click += new System.EventHandler(group4SecondButton_Click);
		this.group5SecondButton.Caption = baa.bij.sg();
		this.group5SecondButton.Location = new System.Drawing.Point(220, 20);
		this.group5SecondButton.Name = baa.bij.BEi();
		this.group5SecondButton.Size = new System.Drawing.Size(24, 22);
		this.group5SecondButton.TabIndex = 3;
		this.group5SecondButton.Click += new System.EventHandler(group5SecondButton_Click);
		this.group3ExtraLabel.Caption = baa.bij.BEJ();
		this.group3ExtraLabel.Location = new System.Drawing.Point(6, 48);
		this.group3ExtraLabel.Name = baa.bij.aBL();
		this.group3ExtraLabel.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
		this.group3ExtraLabel.Size = new System.Drawing.Size(86, 22);
		this.group3ExtraLabel.TabIndex = 6;
		this.group3ExtraLabel.TabStop = false;
		this.group3ExtraLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
		this.group3ExtraButton.Caption = baa.bij.sg();
		this.group3ExtraButton.Location = new System.Drawing.Point(98, 48);
		this.group3ExtraButton.Name = baa.bij.BEj();
		this.group3ExtraButton.Size = new System.Drawing.Size(24, 22);
		this.group3ExtraButton.TabIndex = 7;
		this.group3ExtraButton.Click += new System.EventHandler(group3ExtraButton_Click);
		this.groupBox1.Controls.Add(this.group1FirstLabel);
		this.groupBox1.Controls.Add(this.group1FirstButton);
		this.groupBox1.Controls.Add(this.group1SecondLabel);
		this.groupBox1.Controls.Add(this.group1ThirdButton);
		this.groupBox1.Controls.Add(this.group1ThirdLabel);
		this.groupBox1.Controls.Add(this.group1SecondButton);
		this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
		this.groupBox1.Location = new System.Drawing.Point(0, 0);
		this.groupBox1.Name = baa.bij.lD();
		this.groupBox1.Size = new System.Drawing.Size(577, 52);
		this.groupBox1.TabIndex = 0;
		this.groupBox1.TabStop = false;
		this.groupBox1.Text = baa.bij.Bbo();
		this.groupBox2.Controls.Add(this.group2FirstLabel);
		this.groupBox2.Controls.Add(this.group2SecondLabel);
		this.groupBox2.Controls.Add(this.group2ThirdLabel);
		this.groupBox2.Controls.Add(this.group2FirstButton);
		this.groupBox2.Controls.Add(this.group2SecondButton);
		this.groupBox2.Controls.Add(this.group2ThirdButton);
		this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
		this.groupBox2.Location = new System.Drawing.Point(0, 52);
		this.groupBox2.Name = baa.bij.aPT();
		this.groupBox2.Size = new System.Drawing.Size(577, 52);
		this.groupBox2.TabIndex = 1;
		this.groupBox2.TabStop = false;
		this.groupBox2.Text = baa.bij.EB();
		this.group2FirstLabel.Caption = baa.bij.BEA();
		this.group2FirstLabel.Location = new System.Drawing.Point(6, 20);
		this.group2FirstLabel.Name = baa.bij.tz();
		this.group2FirstLabel.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
		this.group2FirstLabel.Size = new System.Drawing.Size(86, 22);
		this.group2FirstLabel.TabIndex = 0;
		this.group2FirstLabel.TabStop = false;
		this.group2FirstLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
		this.group2SecondLabel.Caption = baa.bij.BED();
		this.group2SecondLabel.Location = new System.Drawing.Point(128, 20);
		this.group2SecondLabel.Name = baa.bij.aBd();
		this.group2SecondLabel.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
		this.group2SecondLabel.Size = new System.Drawing.Size(86, 22);
		this.group2SecondLabel.TabIndex = 2;
		this.group2SecondLabel.TabStop = false;
		this.group2SecondLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
		this.group2ThirdLabel.Caption = baa.bij.BEG();
		this.group2ThirdLabel.Location = new System.Drawing.Point(250, 20);
		this.group2ThirdLabel.Name = baa.bij.tY();
		this.group2ThirdLabel.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
		this.group2ThirdLabel.Size = new System.Drawing.Size(86, 22);
		this.group2ThirdLabel.TabIndex = 4;
		this.group2ThirdLabel.TabStop = false;
		this.group2ThirdLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
		this.groupBox3.Controls.Add(this.group3FirstLabel);
		this.groupBox3.Controls.Add(this.group3SecondLabel);
		this.groupBox3.Controls.Add(this.group3ThirdLabel);
		this.groupBox3.Controls.Add(this.group3ExtraLabel);
		this.groupBox3.Controls.Add(this.group3ExtraButton);
		this.groupBox3.Controls.Add(this.group3FirstButton);
		this.groupBox3.Controls.Add(this.group3SecondButton);
		this.groupBox3.Controls.Add(this.group3ThirdButton);
		this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
		this.groupBox3.Location = new System.Drawing.Point(0, 104);
		this.groupBox3.Name = baa.bij.aPR();
		this.groupBox3.Size = new System.Drawing.Size(577, 84);
		this.groupBox3.TabIndex = 2;
		this.groupBox3.TabStop = false;
		this.groupBox3.Text = baa.bij.dz();
		this.group3FirstLabel.Caption = baa.bij.BEA();
		this.group3FirstLabel.Location = new System.Drawing.Point(6, 20);
		this.group3FirstLabel.Name = baa.bij.eb();
		this.group3FirstLabel.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
		this.group3FirstLabel.Size = new System.Drawing.Size(86, 22);
		this.group3FirstLabel.TabIndex = 0;
		this.group3FirstLabel.TabStop = false;
		this.group3FirstLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
		this.group3SecondLabel.Caption = baa.bij.BED();
		this.group3SecondLabel.Location = new System.Drawing.Point(128, 20);
		this.group3SecondLabel.Name = baa.bij.my();
		this.group3SecondLabel.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
		this.group3SecondLabel.Size = new System.Drawing.Size(86, 22);
		this.group3SecondLabel.TabIndex = 2;
		this.group3SecondLabel.TabStop = false;
		this.group3SecondLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
		this.group3ThirdLabel.Caption = baa.bij.BEG();
		this.group3ThirdLabel.Location = new System.Drawing.Point(250, 20);
		this.group3ThirdLabel.Name = baa.bij.Qh();
		this.group3ThirdLabel.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
		this.group3ThirdLabel.Size = new System.Drawing.Size(86, 22);
		this.group3ThirdLabel.TabIndex = 4;
		this.group3ThirdLabel.TabStop = false;
		this.group3ThirdLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
		this.groupBox4.Controls.Add(this.group4FirstLabel);
		this.groupBox4.Controls.Add(this.group4SecondLabel);
		this.groupBox4.Controls.Add(this.group4ThirdLabel);
		this.groupBox4.Controls.Add(this.group4FirstButton);
		this.groupBox4.Controls.Add(this.group4SecondButton);
		this.groupBox4.Controls.Add(this.group4ThirdButton);
		this.groupBox4.Dock = System.Windows.Forms.DockStyle.Top;
		this.groupBox4.Location = new System.Drawing.Point(0, 188);
		this.groupBox4.Name = baa.bij.aPo();
		this.groupBox4.Size = new System.Drawing.Size(577, 52);
		this.groupBox4.TabIndex = 3;
		this.groupBox4.TabStop = false;
		this.groupBox4.Text = baa.bij.BEK();
		this.group4FirstLabel.Caption = baa.bij.BEA();
		this.group4FirstLabel.Location = new System.Drawing.Point(6, 20);
		this.group4FirstLabel.Name = baa.bij.FS();
		this.group4FirstLabel.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
		this.group4FirstLabel.Size = new System.Drawing.Size(86, 22);
		this.group4FirstLabel.TabIndex = 0;
		this.group4FirstLabel.TabStop = false;
		this.group4FirstLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
		this.group4SecondLabel.Caption = baa.bij.BED();
		this.group4SecondLabel.Location = new System.Drawing.Point(128, 20);
		this.group4SecondLabel.Name = baa.bij.pb();
		this.group4SecondLabel.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
		this.group4SecondLabel.Size = new System.Drawing.Size(86, 22);
		this.group4SecondLabel.TabIndex = 2;
		this.group4SecondLabel.TabStop = false;
		this.group4SecondLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
		this.group4ThirdLabel.Caption = baa.bij.BEG();
		this.group4ThirdLabel.Location = new System.Drawing.Point(250, 20);
		this.group4ThirdLabel.Name = baa.bij.Sq();
		this.group4ThirdLabel.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
		this.group4ThirdLabel.Size = new System.Drawing.Size(86, 22);
		this.group4ThirdLabel.TabIndex = 4;
		this.group4ThirdLabel.TabStop = false;
		this.group4ThirdLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
		this.groupBox5.Controls.Add(this.group5FirstLabel);
		this.groupBox5.Controls.Add(this.group5SecondLabel);
		this.groupBox5.Controls.Add(this.group5ThirdLabel);
		this.groupBox5.Controls.Add(this.group5FirstButton);
		this.groupBox5.Controls.Add(this.group5SecondButton);
		this.groupBox5.Controls.Add(this.group5ThirdButton);
		this.groupBox5.Dock = System.Windows.Forms.DockStyle.Top;
		this.groupBox5.Location = new System.Drawing.Point(0, 240);
		this.groupBox5.Name = baa.bij.BEk();
		this.groupBox5.Size = new System.Drawing.Size(577, 52);
		this.groupBox5.TabIndex = 4;
		this.groupBox5.TabStop = false;
		this.groupBox5.Text = baa.bij.BEL();
		this.group5FirstLabel.Caption = baa.bij.BEA();
		this.group5FirstLabel.Location = new System.Drawing.Point(6, 20);
		this.group5FirstLabel.Name = baa.bij.fa();
		this.group5FirstLabel.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
		this.group5FirstLabel.Size = new System.Drawing.Size(86, 22);
		this.group5FirstLabel.TabIndex = 0;
		this.group5FirstLabel.TabStop = false;
		this.group5FirstLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
		this.group5SecondLabel.Caption = baa.bij.BED();
		this.group5SecondLabel.Location = new System.Drawing.Point(128, 20);
		this.group5SecondLabel.Name = baa.bij.UQ();
		this.group5SecondLabel.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
		this.group5SecondLabel.Size = new System.Drawing.Size(86, 22);
		this.group5SecondLabel.TabIndex = 2;
		this.group5SecondLabel.TabStop = false;
		this.group5SecondLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
		this.group5ThirdLabel.Caption = baa.bij.BEG();
		this.group5ThirdLabel.Location = new System.Drawing.Point(250, 20);
		this.group5ThirdLabel.Name = baa.bij.rx();
		this.group5ThirdLabel.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
		this.group5ThirdLabel.Size = new System.Drawing.Size(86, 22);
		this.group5ThirdLabel.TabIndex = 4;
		this.group5ThirdLabel.TabStop = false;
		this.group5ThirdLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.Controls.Add(this.groupBox5);
		base.Controls.Add(this.groupBox4);
		base.Controls.Add(this.groupBox3);
		base.Controls.Add(this.groupBox2);
		base.Controls.Add(this.groupBox1);
		base.Name = baa.bij.BEl();
		base.Size = new System.Drawing.Size(577, 339);
		this.groupBox1.ResumeLayout(false);
		this.groupBox2.ResumeLayout(false);
		this.groupBox3.ResumeLayout(false);
		this.groupBox4.ResumeLayout(false);
		this.groupBox5.ResumeLayout(false);
		base.ResumeLayout(false);
	}

	/// <summary>
	/// Every handler below follows this shape: wrap the result of its own baa.bij call in
	/// CommandEventArgs and forward it with the sender, so changing a button's command means
	/// changing only that call.
	/// </summary>
	private void group1FirstButton_Click(object sender, EventArgs e)
	{
		CommandEventArgs args = new CommandEventArgs(baa.bij.BEM());
		OnCommandInvoked(sender, args);
	}

	private void group1SecondButton_Click(object sender, EventArgs e)
	{
		CommandEventArgs args = new CommandEventArgs(baa.bij.BEm());
		OnCommandInvoked(sender, args);
	}

	private void group1ThirdButton_Click(object sender, EventArgs e)
	{
		CommandEventArgs args = new CommandEventArgs(baa.bij.BEN());
		OnCommandInvoked(sender, args);
	}

	private void group2FirstButton_Click(object sender, EventArgs e)
	{
		CommandEventArgs args = new CommandEventArgs(baa.bij.BEn());
		OnCommandInvoked(sender, args);
	}

	private void group2SecondButton_Click(object sender, EventArgs e)
	{
		CommandEventArgs args = new CommandEventArgs(baa.bij.BEO());
		OnCommandInvoked(sender, args);
	}

	private void group2ThirdButton_Click(object sender, EventArgs e)
	{
		CommandEventArgs args = new CommandEventArgs(baa.bij.BEo());
		OnCommandInvoked(sender, args);
	}

	private void group3FirstButton_Click(object sender, EventArgs e)
	{
		CommandEventArgs args = new CommandEventArgs(baa.bij.BEP());
		OnCommandInvoked(sender, args);
	}

	private void group3SecondButton_Click(object sender, EventArgs e)
	{
		CommandEventArgs args = new CommandEventArgs(baa.bij.BEp());
		OnCommandInvoked(sender, args);
	}

	private void group3ThirdButton_Click(object sender, EventArgs e)
	{
		CommandEventArgs args = new CommandEventArgs(baa.bij.BEQ());
		OnCommandInvoked(sender, args);
	}

	private void group4FirstButton_Click(object sender, EventArgs e)
	{
		CommandEventArgs args = new CommandEventArgs(baa.bij.BEq());
		OnCommandInvoked(sender, args);
	}

	private void group4SecondButton_Click(object sender, EventArgs e)
	{
		CommandEventArgs args = new CommandEventArgs(baa.bij.BER());
		OnCommandInvoked(sender, args);
	}

	private void group4ThirdButton_Click(object sender, EventArgs e)
	{
		CommandEventArgs args = new CommandEventArgs(baa.bij.BEr());
		OnCommandInvoked(sender, args);
	}

	private void group5FirstButton_Click(object sender, EventArgs e)
	{
		CommandEventArgs args = new CommandEventArgs(baa.bij.BES());
		OnCommandInvoked(sender, args);
	}

	private void group5SecondButton_Click(object sender, EventArgs e)
	{
		CommandEventArgs args = new CommandEventArgs(baa.bij.BEs());
		OnCommandInvoked(sender, args);
	}

	private void group5ThirdButton_Click(object sender, EventArgs e)
	{
		CommandEventArgs args = new CommandEventArgs(baa.bij.BET());
		OnCommandInvoked(sender, args);
	}

	/// <summary>
	/// The third group's second-row button sits at y 48, which is why groupBox3 is 84 high rather
	/// than 52.
	/// </summary>
	private void group3ExtraButton_Click(object sender, EventArgs e)
	{
		CommandEventArgs args = new CommandEventArgs(baa.bij.BEt());
		OnCommandInvoked(sender, args);
	}
}
