/*
 * Edits one dashboard LED's settings as a JsonObject in a themed MaterialSkin dialog. The
 * constructor takes a JSON snapshot of the LED model, and FillForm loads choices from the
 * dbo.simhub_properties table and restores the property, colour and grouped LEDs from that
 * snapshot. Clicking an LED button toggles its grouped state, which is kept in the button image's
 * Tag as "1" or "0". Save reads the combo, colour wheel and the eight LED buttons back into a new
 * JsonObject, which Data exposes. Closing the form by any route shows the parent form again.
 */
using WelsaRio.Class;
using WelsaRio.Class.App.Config;
using WelsaRio.Class.App.Controls.DrawImage;
using WelsaRio.Class.App.Output.DashboardLeds;
using MaterialSkin;
using MaterialSkin.Controls;
using NAudio.Wave;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading;
using System.Windows.Forms;

namespace WelsaRio.Pages.App
{
    public class DashboardLeds : MaterialForm
    {
        /// <summary>
        /// LED model whose JSON seeds _data and whose Order is copied into every saved object.
        /// </summary>
        private WelsaRio.Class.App.Output.DashboardLeds.DashboardLeds _dashboardLed;
        private Thread thrTimers;

        private bool _IsInputSelected = false;
        private bool _IsCreateProfileOpened = false;
        private MaterialForm _parent;
        /// <summary>
        /// Starts as the model's snapshot; Save replaces it entirely rather than editing it.
        /// </summary>
        private JsonObject _data;
        private bool _lastValue = false;
        public JsonObject Data
        {
            get
            {
                return _data;
            }
        }

        private int _outputIndex = -1;

        private MaterialSkin.MaterialSkinManager materialSkinManager;

        public DashboardLeds(MaterialForm parent, WelsaRio.Class.App.Output.DashboardLeds.DashboardLeds dashboardLed)
        {
            InitializeComponent();

            // Replaces whatever container InitializeComponent set; Dispose releases this one.
            this.components = new System.ComponentModel.Container();
            materialSkinManager = MaterialSkin.MaterialSkinManager.Instance;
            materialSkinManager.AddFormToManage(this);
            materialSkinManager.Theme = WelsaRio.Class.App.Config.Config.Theme.SelectedTheme;
            materialSkinManager.ColorScheme = WelsaRio.Class.App.Config.Config.Theme.SelectedColorScheme;

            _parent = parent;

            _dashboardLed = dashboardLed;

            _data = _dashboardLed.objectToJson();

            TxtGroupDescription.Text += $@"Ao realizar um agrupamento com outros leds, a iluminação referentes a estes serão expandidas para tais, ou seja, o WelsaRio irá replicar os dados referentes a está configuração para todos os leds marcados aqui.";

            TxtGroupDescription.Text += Environment.NewLine + Environment.NewLine;

            TxtGroupDescription.Text += $@"Leds em azul estão disponíveis para serem agrupados; " + Environment.NewLine;
            TxtGroupDescription.Text += $@"Leds em vermelho estão agrupados neste item e;" + Environment.NewLine;
            TxtGroupDescription.Text += $@"Leds em preto/apagados não estão disponíveis para agrupamento.";

            FillForm();

            this.FormClosed += DashboardLeds_FormClosed;
        }

        /// <summary>
        /// Runs on every close, including the close in btnSaveAndCloseConfig_Click, so the parent
        /// reappears whether or not anything was saved.
        /// </summary>
        private void DashboardLeds_FormClosed(object? sender, FormClosedEventArgs e)
        {
            _parent.Visible = true;
        }

        public void FillForm()
        {
            // Clears the placeholder item the designer adds, before the dictionary is bound as the
            // data source.
            CmbPropertyChoiced.Items.Clear();

            Dictionary<string, string> items = new Dictionary<string, string>();

            DatabaseConnection db = new DatabaseConnection();

            // Maps display name to jj_prop; a repeated name makes Dictionary.Add throw, aborting
            // FillForm.
            foreach (JsonObject row in db.RunSQLWithResults($@"SELECT name, jj_prop FROM dbo.simhub_properties"))
            {
                items.Add(row["name"].GetValue<string>(), row["jj_prop"].GetValue<string>());
            }

            // Bind data to ComboBox
            CmbPropertyChoiced.DataSource = new BindingSource(items, null);

            // Set the display and value members
            CmbPropertyChoiced.DisplayMember = "Key";
            CmbPropertyChoiced.ValueMember = "Value";

            if (_data.ContainsKey("jj_prop"))
            {
                // The combo selection is restored only when the stored jj_prop is a non-null
                // string.
                if (_data?["jj_prop"]?.GetValue<string>() is not null)
                {
                    CmbPropertyChoiced.SelectedValue = _data["jj_prop"].GetValue<string>();
                }
                
            }

            if (_data.ContainsKey("color"))
            {
                // A null colour falls back to black; FromHtml reads the "#RRGGBB" form that Save
                // writes.
                CwlLed.Color = ColorTranslator.FromHtml(_data?["color"]?.GetValue<string>() ?? "#000000");
            }

            if (_data.ContainsKey("leds"))
            {
                // Each stored LED name is matched against the Tag of the eight buttons looked up
                // by Name. For example, "L4" matches BtnLedLeft01. The search covers all child
                // controls because the buttons sit inside pnlGroup.
                foreach (string jjNameLed in _data["leds"].AsArray().Select(x => (string)x))
                {
                    for (int j = 1; j <= 4; j++)
                    {
                        foreach (string groupName in new List<string>() { $@"BtnLedLeft0{j}", $@"BtnLedRight0{j}" })
                        {
                            if (Controls.Find(groupName, true).FirstOrDefault() is DrawImage ledButton)
                            {
                                if (ledButton.Tag as string == jjNameLed)
                                {
                                    ledButton.Image = Properties.Resources.JJDB01_led_grouped;
                                    // Uses the same "1" marker that GroupLed_Click toggles and
                                    // Save collects.
                                    ledButton.Image.Tag = "1";
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The grouped state lives on Image.Tag, because the button's own Tag holds the LED name
        /// that gets saved.
        /// </summary>
        private void GroupLed_Click(object? sender, EventArgs e)
        {
            if (sender is DrawImage ledButton)
            {
                // Any Tag but "1", including the unset one of a never-clicked LED, switches to
                // grouped; "1" switches to ungrouped and sets "0".
                if (ledButton.Image.Tag as string != "1")
                {
                    ledButton.Image = Properties.Resources.JJDB01_led_grouped;
                    ledButton.Image.Tag = "1";
                }
                else
                {
                    ledButton.Image = Properties.Resources.JJDB01_led;
                    ledButton.Image.Tag = "0";
                }
            }
        }

        private void Save()
        {
            // Writes the colour as uppercase hex without alpha. For example, R=255, G=128, B=0
            // gives "#FF8000".
            string colorCreated = $@"#{CwlLed.Color.R:X2}{CwlLed.Color.G:X2}{CwlLed.Color.B:X2}";


            JsonArray selectedLeds = new JsonArray();

            // Null when nothing is selected, so the saved jj_prop becomes a JSON null.
            string? jj_prop = CmbPropertyChoiced.SelectedValue as string;

            // With a BindingSource over the dictionary, SelectedItem is a KeyValuePair; otherwise
            // the fixed placeholder text is stored.
            string propName = CmbPropertyChoiced.SelectedItem is KeyValuePair<string, string> selectedPair ? selectedPair.Key : "Nenhuma função selecionada";

            // LEDs are saved in lookup order: Left01/Right01 first, then the 02, 03 and 04 pairs.
            // With every LED grouped the array is L4, R4, L3, R3, L2, R2, L1, R1.
            for (int j = 1; j <= 4; j++)
            {
                foreach (string groupName in new List<string>() { $@"BtnLedLeft0{j}", $@"BtnLedRight0{j}" })
                {
                    if (Controls.Find(groupName, true).FirstOrDefault() is DrawImage ledButton)
                    {
                        if (ledButton.Image.Tag as string == "1")
                        {
                            selectedLeds.Add(ledButton.Tag as string);
                        }
                    }
                }
            }

            // Any key that was in the earlier _data but is not listed here is lost.
            _data = new JsonObject
            {
                { "leds", selectedLeds },
                { "color", colorCreated },
                { "jj_prop", jj_prop },
                { "prop_name", propName },
                { "order", _dashboardLed.Order },
            };
        }

        /// <summary>
        /// Saves without closing, so the user can keep editing and save again.
        /// </summary>
        private void btnSaveConfig_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void btnSaveAndCloseConfig_Click(object sender, EventArgs e)
        {
            Save();
            // DialogResult is set before Close so the form's closing reports OK.
            DialogResult = DialogResult.OK;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer? components = null;

        private void InitializeComponent()
        {
            btnSaveAndCloseConfig = new MaterialButton();
            materialDivider1 = new MaterialDivider();
            btnSaveConfig = new MaterialButton();
            tbcAction = new MaterialTabControl();
            tabGeneral = new TabPage();
            pnlGeneral = new Panel();
            CmbPropertyChoiced = new MaterialComboBox();
            tabColor = new TabPage();
            pnlColor = new Panel();
            CwlLed = new Cyotek.Windows.Forms.ColorWheel();
            tabGroup = new TabPage();
            pnlGroup = new Panel();
            BtnLedLeft01 = new DrawImage();
            TxtGroupDescription = new MaterialLabel();
            BtnLedLeft02 = new DrawImage();
            BtnLedLeft03 = new DrawImage();
            BtnLedLeft04 = new DrawImage();
            BtnLedRight04 = new DrawImage();
            BtnLedRight03 = new DrawImage();
            BtnLedRight02 = new DrawImage();
            BtnLedRight01 = new DrawImage();
            pictureBox1 = new PictureBox();
            tbsAction = new MaterialTabSelector();
            tbcAction.SuspendLayout();
            tabGeneral.SuspendLayout();
            pnlGeneral.SuspendLayout();
            tabColor.SuspendLayout();
            pnlColor.SuspendLayout();
            tabGroup.SuspendLayout();
            pnlGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            // 
            // btnSaveAndCloseConfig
            // 
            btnSaveAndCloseConfig.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnSaveAndCloseConfig.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnSaveAndCloseConfig.Density = MaterialButton.MaterialButtonDensity.Default;
            btnSaveAndCloseConfig.Depth = 0;
            btnSaveAndCloseConfig.HighEmphasis = true;
            btnSaveAndCloseConfig.Icon = null;
            btnSaveAndCloseConfig.Location = new Point(645, 630);
            btnSaveAndCloseConfig.Margin = new Padding(4, 6, 4, 6);
            btnSaveAndCloseConfig.MouseState = MaterialSkin.MouseState.HOVER;
            btnSaveAndCloseConfig.Name = "btnSaveAndCloseConfig";
            btnSaveAndCloseConfig.NoAccentTextColor = Color.Empty;
            btnSaveAndCloseConfig.Size = new Size(148, 36);
            btnSaveAndCloseConfig.TabIndex = 34;
            btnSaveAndCloseConfig.Text = "Salvar e Fechar";
            btnSaveAndCloseConfig.Type = MaterialButton.MaterialButtonType.Contained;
            btnSaveAndCloseConfig.UseAccentColor = false;
            btnSaveAndCloseConfig.UseVisualStyleBackColor = true;
            btnSaveAndCloseConfig.Click += btnSaveAndCloseConfig_Click;
            // 
            // materialDivider1
            // 
            materialDivider1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            materialDivider1.BackColor = Color.FromArgb(30, 0, 0, 0);
            materialDivider1.Depth = 0;
            materialDivider1.Location = new Point(13, 620);
            materialDivider1.MouseState = MaterialSkin.MouseState.HOVER;
            materialDivider1.Name = "materialDivider1";
            materialDivider1.Size = new Size(780, 1);
            materialDivider1.TabIndex = 33;
            materialDivider1.Text = "materialDivider1";
            // 
            // btnSaveConfig
            // 
            btnSaveConfig.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnSaveConfig.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnSaveConfig.Density = MaterialButton.MaterialButtonDensity.Default;
            btnSaveConfig.Depth = 0;
            btnSaveConfig.HighEmphasis = true;
            btnSaveConfig.Icon = null;
            btnSaveConfig.Location = new Point(561, 630);
            btnSaveConfig.Margin = new Padding(4, 6, 4, 6);
            btnSaveConfig.MouseState = MaterialSkin.MouseState.HOVER;
            btnSaveConfig.Name = "btnSaveConfig";
            btnSaveConfig.NoAccentTextColor = Color.Empty;
            btnSaveConfig.Size = new Size(76, 36);
            btnSaveConfig.TabIndex = 32;
            btnSaveConfig.Text = "Salvar";
            btnSaveConfig.Type = MaterialButton.MaterialButtonType.Contained;
            btnSaveConfig.UseAccentColor = false;
            btnSaveConfig.UseVisualStyleBackColor = true;
            btnSaveConfig.Click += btnSaveConfig_Click;
            // 
            // tbcAction
            // 
            tbcAction.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tbcAction.Controls.Add(tabGeneral);
            tbcAction.Controls.Add(tabColor);
            tbcAction.Controls.Add(tabGroup);
            tbcAction.Depth = 0;
            tbcAction.Location = new Point(6, 122);
            tbcAction.MouseState = MaterialSkin.MouseState.HOVER;
            tbcAction.Multiline = true;
            tbcAction.Name = "tbcAction";
            tbcAction.SelectedIndex = 0;
            tbcAction.Size = new Size(788, 492);
            tbcAction.TabIndex = 35;
            // 
            // tabGeneral
            // 
            tabGeneral.Controls.Add(pnlGeneral);
            tabGeneral.Location = new Point(4, 22);
            tabGeneral.Name = "tabGeneral";
            tabGeneral.Padding = new Padding(3);
            tabGeneral.Size = new Size(780, 466);
            tabGeneral.TabIndex = 0;
            tabGeneral.Text = "Geral";
            tabGeneral.UseVisualStyleBackColor = true;
            // 
            // pnlGeneral
            // 
            pnlGeneral.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pnlGeneral.Controls.Add(CmbPropertyChoiced);
            pnlGeneral.Location = new Point(3, 3);
            pnlGeneral.Name = "pnlGeneral";
            pnlGeneral.Size = new Size(774, 410);
            pnlGeneral.TabIndex = 1;
            // 
            // CmbPropertyChoiced
            // 
            CmbPropertyChoiced.AutoResize = false;
            CmbPropertyChoiced.BackColor = Color.FromArgb(255, 255, 255);
            CmbPropertyChoiced.Depth = 0;
            CmbPropertyChoiced.DrawMode = DrawMode.OwnerDrawVariable;
            CmbPropertyChoiced.DropDownHeight = 174;
            CmbPropertyChoiced.DropDownStyle = ComboBoxStyle.DropDownList;
            CmbPropertyChoiced.DropDownWidth = 121;
            CmbPropertyChoiced.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            CmbPropertyChoiced.ForeColor = Color.FromArgb(222, 0, 0, 0);
            CmbPropertyChoiced.FormattingEnabled = true;
            CmbPropertyChoiced.Hint = "Selecione a função";
            CmbPropertyChoiced.IntegralHeight = false;
            CmbPropertyChoiced.ItemHeight = 43;
            CmbPropertyChoiced.Items.AddRange(new object[] { "Spotter (Esquerda)" });
            CmbPropertyChoiced.Location = new Point(4, 4);
            CmbPropertyChoiced.MaxDropDownItems = 4;
            CmbPropertyChoiced.MouseState = MaterialSkin.MouseState.OUT;
            CmbPropertyChoiced.Name = "CmbPropertyChoiced";
            CmbPropertyChoiced.Size = new Size(767, 49);
            CmbPropertyChoiced.StartIndex = 0;
            CmbPropertyChoiced.TabIndex = 0;
            // 
            // tabColor
            // 
            tabColor.Controls.Add(pnlColor);
            tabColor.Location = new Point(4, 22);
            tabColor.Name = "tabColor";
            tabColor.Padding = new Padding(3);
            tabColor.Size = new Size(780, 466);
            tabColor.TabIndex = 1;
            tabColor.Text = "Cor";
            tabColor.UseVisualStyleBackColor = true;
            // 
            // pnlColor
            // 
            pnlColor.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pnlColor.Controls.Add(CwlLed);
            pnlColor.Location = new Point(3, 3);
            pnlColor.Name = "pnlColor";
            pnlColor.Size = new Size(774, 460);
            pnlColor.TabIndex = 0;
            // 
            // CwlLed
            // 
            CwlLed.Color = Color.FromArgb(0, 0, 0);
            CwlLed.Location = new Point(4, 4);
            CwlLed.Name = "CwlLed";
            CwlLed.Size = new Size(767, 453);
            CwlLed.TabIndex = 0;
            // 
            // tabGroup
            // 
            tabGroup.Controls.Add(pnlGroup);
            tabGroup.Location = new Point(4, 22);
            tabGroup.Name = "tabGroup";
            tabGroup.Size = new Size(780, 466);
            tabGroup.TabIndex = 3;
            tabGroup.Text = "Grupos";
            tabGroup.UseVisualStyleBackColor = true;
            // 
            // pnlGroup
            // 
            pnlGroup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pnlGroup.Controls.Add(BtnLedRight04);
            pnlGroup.Controls.Add(BtnLedRight03);
            pnlGroup.Controls.Add(BtnLedRight02);
            pnlGroup.Controls.Add(BtnLedRight01);
            pnlGroup.Controls.Add(BtnLedLeft04);
            pnlGroup.Controls.Add(BtnLedLeft03);
            pnlGroup.Controls.Add(BtnLedLeft02);
            pnlGroup.Controls.Add(BtnLedLeft01);
            pnlGroup.Controls.Add(TxtGroupDescription);
            pnlGroup.Controls.Add(pictureBox1);
            pnlGroup.Location = new Point(3, 3);
            pnlGroup.Name = "pnlGroup";
            pnlGroup.Size = new Size(774, 460);
            pnlGroup.TabIndex = 1;
            // 
            // TxtGroupDescription
            // 
            TxtGroupDescription.Depth = 0;
            TxtGroupDescription.Font = new Font("Roboto", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            TxtGroupDescription.Location = new Point(4, 4);
            TxtGroupDescription.MouseState = MaterialSkin.MouseState.HOVER;
            TxtGroupDescription.Name = "TxtGroupDescription";
            TxtGroupDescription.Size = new Size(767, 130);
            TxtGroupDescription.TabIndex = 0;
            TxtGroupDescription.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pictureBox1
            // 
            pictureBox1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pictureBox1.Image = Properties.Resources.JJDB01_base;
            pictureBox1.Location = new Point(7, 137);
            pictureBox1.MaximumSize = new Size(764, 320);
            pictureBox1.MinimumSize = new Size(764, 320);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(764, 320);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 3;
            pictureBox1.TabStop = false;
            // 
            // tbsAction
            // 
            tbsAction.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tbsAction.BaseTabControl = tbcAction;
            tbsAction.CharacterCasing = MaterialTabSelector.CustomCharacterCasing.Normal;
            tbsAction.Depth = 0;
            tbsAction.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            tbsAction.Location = new Point(0, 64);
            tbsAction.MouseState = MaterialSkin.MouseState.HOVER;
            tbsAction.Name = "tbsAction";
            tbsAction.Size = new Size(804, 48);
            tbsAction.TabIndex = 36;
            tbsAction.Text = "materialTabSelector1";
            // 
            // BtnLedRight04
            // 
            BtnLedRight04.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            BtnLedRight04.BackColor = Color.Transparent;
            BtnLedRight04.Image = Properties.Resources.JJDB01_led;
            BtnLedRight04.Location = new Point(554, 317);
            BtnLedRight04.Name = "BtnLedRight04";
            BtnLedRight04.Size = new Size(18, 17);
            BtnLedRight04.TabIndex = 10;
            BtnLedRight04.Tag = "R1";
            BtnLedRight04.Text = "R1";
            BtnLedRight04.Click += GroupLed_Click;
            // 
            // BtnLedRight03
            // 
            BtnLedRight03.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            BtnLedRight03.BackColor = Color.Transparent;
            BtnLedRight03.Image = Properties.Resources.JJDB01_led;
            BtnLedRight03.Location = new Point(554, 293);
            BtnLedRight03.Name = "BtnLedRight03";
            BtnLedRight03.Size = new Size(18, 17);
            BtnLedRight03.TabIndex = 9;
            BtnLedRight03.Tag = "R2";
            BtnLedRight03.Text = "R2";
            BtnLedRight03.Click += GroupLed_Click;
            // 
            // BtnLedRight02
            // 
            BtnLedRight02.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            BtnLedRight02.BackColor = Color.Transparent;
            BtnLedRight02.Image = Properties.Resources.JJDB01_led;
            BtnLedRight02.Location = new Point(554, 269);
            BtnLedRight02.Name = "BtnLedRight02";
            BtnLedRight02.Size = new Size(18, 17);
            BtnLedRight02.TabIndex = 8;
            BtnLedRight02.Tag = "R3";
            BtnLedRight02.Text = "R3";
            BtnLedRight02.Click += GroupLed_Click;
            // 
            // BtnLedRight01
            // 
            BtnLedRight01.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            BtnLedRight01.BackColor = Color.Transparent;
            BtnLedRight01.Image = Properties.Resources.JJDB01_led;
            BtnLedRight01.Location = new Point(554, 245);
            BtnLedRight01.Name = "BtnLedRight01";
            BtnLedRight01.Size = new Size(18, 17);
            BtnLedRight01.TabIndex = 7;
            BtnLedRight01.Tag = "R4";
            BtnLedRight01.Text = "R4";
            BtnLedRight01.Click += GroupLed_Click;
            // 
            // BtnLedLeft04
            // 
            BtnLedLeft04.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            BtnLedLeft04.BackColor = Color.Transparent;
            BtnLedLeft04.Image = Properties.Resources.JJDB01_led;
            BtnLedLeft04.Location = new Point(199, 317);
            BtnLedLeft04.Name = "BtnLedLeft04";
            BtnLedLeft04.Size = new Size(18, 17);
            BtnLedLeft04.TabIndex = 6;
            BtnLedLeft04.Tag = "L1";
            BtnLedLeft04.Text = "L1";
            BtnLedLeft04.Click += GroupLed_Click;
            // 
            // BtnLedLeft03
            // 
            BtnLedLeft03.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            BtnLedLeft03.BackColor = Color.Transparent;
            BtnLedLeft03.Image = Properties.Resources.JJDB01_led;
            BtnLedLeft03.Location = new Point(199, 293);
            BtnLedLeft03.Name = "BtnLedLeft03";
            BtnLedLeft03.Size = new Size(18, 17);
            BtnLedLeft03.TabIndex = 5;
            BtnLedLeft03.Tag = "L2";
            BtnLedLeft03.Text = "L2";
            BtnLedLeft03.Click += GroupLed_Click;
            // 
            // BtnLedLeft02
            // 
            BtnLedLeft02.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            BtnLedLeft02.BackColor = Color.Transparent;
            BtnLedLeft02.Image = Properties.Resources.JJDB01_led;
            BtnLedLeft02.Location = new Point(199, 269);
            BtnLedLeft02.Name = "BtnLedLeft02";
            BtnLedLeft02.Size = new Size(18, 17);
            BtnLedLeft02.TabIndex = 4;
            BtnLedLeft02.Tag = "L3";
            BtnLedLeft02.Text = "L3";
            BtnLedLeft02.Click += GroupLed_Click;
            // 
            // BtnLedLeft01
            // 
            BtnLedLeft01.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            BtnLedLeft01.BackColor = Color.Transparent;
            BtnLedLeft01.Image = Properties.Resources.JJDB01_led;
            BtnLedLeft01.Location = new Point(199, 245);
            BtnLedLeft01.Name = "BtnLedLeft01";
            BtnLedLeft01.Size = new Size(18, 17);
            BtnLedLeft01.TabIndex = 2;
            BtnLedLeft01.Tag = "L4";
            BtnLedLeft01.Text = "L4";
            BtnLedLeft01.Click += GroupLed_Click;
            // 
            // DashboardLeds
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 675);
            Controls.Add(tbsAction);
            Controls.Add(tbcAction);
            Controls.Add(btnSaveAndCloseConfig);
            Controls.Add(materialDivider1);
            Controls.Add(btnSaveConfig);
            MaximizeBox = false;
            MaximumSize = new Size(800, 675);
            MinimumSize = new Size(800, 675);
            Name = "DashboardLeds";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Configuração da função";
            tbcAction.ResumeLayout(false);
            tabGeneral.ResumeLayout(false);
            pnlGeneral.ResumeLayout(false);
            tabColor.ResumeLayout(false);
            pnlColor.ResumeLayout(false);
            tabGroup.ResumeLayout(false);
            pnlGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private MaterialButton btnSaveAndCloseConfig;
        private MaterialDivider materialDivider1;
        private MaterialButton btnSaveConfig;
        private MaterialTabControl tbcAction;
        private TabPage tabGeneral;
        private Panel pnlGeneral;
        private TabPage tabGroup;
        private TabPage tabColor;
        private Panel pnlColor;
        private MaterialTabSelector tbsAction;
        private Cyotek.Windows.Forms.ColorWheel CwlLed;
        private MaterialComboBox CmbPropertyChoiced;
        /// <summary>
        /// LED lookups in FillForm and Save go by these control Names, and their Tags (L1–L4,
        /// R1–R4) are the values stored in "leds". Renaming a button or changing its Tag breaks
        /// both lookups.
        /// </summary>
        private Panel pnlGroup;
        private MaterialLabel TxtGroupDescription;
        private DrawImage BtnLedLeft01;
        private PictureBox pictureBox1;
        private DrawImage BtnLedLeft02;
        private DrawImage BtnLedLeft03;
        private DrawImage BtnLedLeft04;
        private DrawImage BtnLedRight04;
        private DrawImage BtnLedRight03;
        private DrawImage BtnLedRight02;
        private DrawImage BtnLedRight01;
    }
}
