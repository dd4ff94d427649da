/*
 * Presents a borderless, semi-transparent settings dialog for graphics, sound and language
 * options, and stores them in R3Engine.ini through INIFile. The constructor builds the controls,
 * restyles them, fills every combo box with its default choices, and then reads the ini file,
 * which overrides those defaults. Most combo boxes are saved as their selected index, so the order
 * of items in each list is what the ini file holds. The exceptions are resolution, which is saved
 * as width and height; gamma, which is saved as text; and language, which is saved as a code. Save
 * and close are picture boxes whose images swap on hover.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Management;
using System.Windows.Forms;

namespace RFLauncher
{
    public class frmSettings : Form
    {
        private Label lblTitle;
        private PictureBox picBoxClose;
        private PictureBox picBoxSave;
        private Label lblVGA;
        private ComboBox cmbVGA;
        private Label lblResolution;
        private ComboBox cmbResolution;
        private CheckBox chkFullScreen;
        private Label lblMonitor;
        private Label lblTexture;
        private ComboBox cmbTexture;
        private CheckBox chkDetailedTexture;
        private Label lblShadow;
        private ComboBox cmbShadow;
        private Label lblDynamicLight;
        private ComboBox cmbDynamicLight;
        private Label lblGlow;
        private ComboBox cmbGlow;
        private Label lblGamma;
        private ComboBox cmbGamma;
        private Label lblSound;
        private CheckBox chkSound;
        private CheckBox chkMusic;
        private Label lblLanguage;
        private ComboBox cmbLanguage;
        /// <summary>
        /// Nothing in this class assigns a container here, so the check in Dispose finds it null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The order matters. InitializeComponent creates the controls that the other two calls
        /// use. LoadExistingSettings must run last because it selects items in lists that
        /// SetupModernSettings fills. Swapping them would leave the lists empty, or let the
        /// defaults overwrite the saved values.
        /// </summary>
        public frmSettings()
        {
            InitializeComponent();
            SetupModernSettings();
            LoadExistingSettings();
        }

        private void frmSettings_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Replaces several designer values (back colour, height, fonts) and wires up the custom
        /// painting and hover buttons.
        /// </summary>
        private void SetupModernSettings()
        {
            BackColor = Color.FromArgb(15, 15, 25);

            
            // Opacity applies to the whole window, so the child controls are drawn at 85% as well.
            Opacity = 0.85;
            // The form has no border, so this is also the client size. It cuts the designer height
            // of 520 down to 481, and the save button still fits: 429 + 35 = 464.
            Size = new Size(400, 481);
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterParent;

            Paint += frmSettings_Paint;

            LoadCustomButtons();

            picBoxSave.Cursor = Cursors.Hand;
            picBoxClose.Cursor = Cursors.Hand;

            SetupModernFonts();
            // Kept hidden, so its fixed designer text is never shown.
            lblMonitor.Visible = false;

            LoadGraphicsCards();

            // These defaults stand unless LoadExistingSettings finds a valid value for the same
            // setting.
            SetupResolutions();
            SetupQualitySettings();

            
        }
        /// <summary>
        /// Replaces the designer fonts. Headings become 10 pt bold, and inputs and check boxes 9.5
        /// pt. Each assignment creates a new Font object.
        /// </summary>
        private void SetupModernFonts()
        {
            lblTitle.Font = new Font("Segoe UI", 14.25f, FontStyle.Bold);

            lblVGA.Font = new Font("Segoe UI", 10, FontStyle.Bold);
            lblResolution.Font = new Font("Segoe UI", 10, FontStyle.Bold);
            lblTexture.Font = new Font("Segoe UI", 10, FontStyle.Bold);
            lblShadow.Font = new Font("Segoe UI", 10, FontStyle.Bold);
            lblDynamicLight.Font = new Font("Segoe UI", 10, FontStyle.Bold);
            lblGlow.Font = new Font("Segoe UI", 10, FontStyle.Bold);
            lblGamma.Font = new Font("Segoe UI", 10, FontStyle.Bold);
            lblSound.Font = new Font("Segoe UI", 10, FontStyle.Bold);
            lblLanguage.Font = new Font("Segoe UI", 10, FontStyle.Bold);

            cmbVGA.Font = new Font("Segoe UI", 9.5f);
            cmbResolution.Font = new Font("Segoe UI", 9.5f);
            cmbTexture.Font = new Font("Segoe UI", 9.5f);
            cmbShadow.Font = new Font("Segoe UI", 9.5f);
            cmbDynamicLight.Font = new Font("Segoe UI", 9.5f);
            cmbGlow.Font = new Font("Segoe UI", 9.5f);
            cmbGamma.Font = new Font("Segoe UI", 9.5f);
            cmbLanguage.Font = new Font("Segoe UI", 9.5f);

            chkFullScreen.Font = new Font("Segoe UI", 9.5f);
            chkDetailedTexture.Font = new Font("Segoe UI", 9.5f);
            chkSound.Font = new Font("Segoe UI", 9.5f);
            chkMusic.Font = new Font("Segoe UI", 9.5f);

            lblMonitor.Font = new Font("Segoe UI", 9, FontStyle.Regular);
        }

        private void LoadCustomButtons()
        {
            LoadSaveButtonImages();

            LoadCloseButtonImages();
        }

        /// <summary>
        /// Loads the normal and hover images from system\Launcher\Resources under the startup
        /// folder. Hover swapping is wired only when both files exist. Otherwise the button keeps
        /// no image but still responds to clicks. Any exception is swallowed and leaves the button
        /// in that state.
        /// </summary>
        private void LoadSaveButtonImages()
        {
            try
            {
                string resourcesPath = System.IO.Path.Combine(Application.StartupPath, "system", "Launcher", "Resources");
                string normalPath = System.IO.Path.Combine(resourcesPath, "icon-save.png");
                string hoverPath = System.IO.Path.Combine(resourcesPath, "icon-save-action.png");

                System.Drawing.Image normalImage = null;
                System.Drawing.Image hoverImage = null;

                if (System.IO.File.Exists(normalPath))
                {
                    normalImage = System.Drawing.Image.FromFile(normalPath);
                }

                if (System.IO.File.Exists(hoverPath))
                {
                    hoverImage = System.Drawing.Image.FromFile(hoverPath);
                }

                // Release both images, and the files that they hold, with the form
                this.Disposed += (object sender, EventArgs e) => { normalImage?.Dispose(); hoverImage?.Dispose(); };

                // With only one image present, neither image is shown.
                if (normalImage != null && hoverImage != null)
                {
                    picBoxSave.Image = normalImage;
                    picBoxSave.MouseEnter += (object sender, EventArgs e) =>
                    {
                        picBoxSave.Image = hoverImage;
                    };
                    picBoxSave.MouseLeave += (object sender, EventArgs e) =>
                    {
                        picBoxSave.Image = normalImage;
                    };
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Forwards the picture-box click, so saving has a single code path.
        /// </summary>
        private void picBoxSave_Click(object sender, EventArgs e)
        {
            btnSave_Click(sender, e);
        }
        /// <summary>
        /// Unlike the save button, the close button needs only the normal image. The hover image is
        /// optional and adds the swap only when it is present.
        /// </summary>
        private void LoadCloseButtonImages()
        {
            try
            {
                string resourcesPath = System.IO.Path.Combine(Application.StartupPath, "system", "Launcher", "Resources");
                string normalPath = System.IO.Path.Combine(resourcesPath, "icon-closed.png");
                string hoverPath = System.IO.Path.Combine(resourcesPath, "icon-closed-react.png");

                System.Drawing.Image normalImage = null;
                System.Drawing.Image hoverImage = null;

                if (System.IO.File.Exists(normalPath))
                    normalImage = System.Drawing.Image.FromFile(normalPath);

                if (System.IO.File.Exists(hoverPath))
                    hoverImage = System.Drawing.Image.FromFile(hoverPath);

                // Release both images, and the files that they hold, with the form
                this.Disposed += (object sender, EventArgs e) => { normalImage?.Dispose(); hoverImage?.Dispose(); };

                if (normalImage != null)
                {
                    picBoxClose.Image = normalImage;
                    picBoxClose.SizeMode = PictureBoxSizeMode.StretchImage;

                    if (hoverImage != null)
                    {
                        picBoxClose.MouseEnter += (object sender, EventArgs e) =>
                        {
                            picBoxClose.Image = hoverImage;
                        };

                        picBoxClose.MouseLeave += (object sender, EventArgs e) =>
                        {
                            picBoxClose.Image = normalImage;
                        };
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Paints two faint black fills inset by 3 and 2 pixels, then a 1-pixel translucent white
        /// outline. The child controls are separate windows drawn over this. Each fill rectangle is
        /// as wide as the form but starts inset, so it runs past the right and bottom edges and is
        /// clipped. For example, with Width 400 the first fill spans x 3 to 403 and shows up to x
        /// 399.
        /// </summary>
        private void frmSettings_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            Rectangle shadowRect = new Rectangle(3, 3, this.Width - 3, this.Height - 3);
            using (SolidBrush shadowBrush = new SolidBrush(Color.FromArgb(30, 0, 0, 0)))
            {
                g.FillRectangle(shadowBrush, shadowRect);
            }

            Rectangle secondShadowRect = new Rectangle(2, 2, this.Width - 2, this.Height - 2);
            using (SolidBrush secondShadowBrush = new SolidBrush(Color.FromArgb(15, 0, 0, 0)))
            {
                g.FillRectangle(secondShadowBrush, secondShadowRect);
            }

            using (Pen borderPen = new Pen(Color.FromArgb(30, 255, 255, 255), 1.0f))
            {
                // DrawRectangle covers width + 1 pixels, so Width - 1 keeps the right and bottom
                // edges of the outline on screen.
                Rectangle borderRect = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
                g.DrawRectangle(borderPen, borderRect);
            }
        }

        /// <summary>
        /// Lists the video adapters reported by WMI (Win32_VideoController) after a fixed "Auto
        /// Detect" entry at index 0. Entries with no name, or whose name contains "Microsoft
        /// Basic", are skipped. If the query throws, the list is replaced with fixed generic
        /// entries.
        /// </summary>
        private void LoadGraphicsCards()
        {
            try
            {
                cmbVGA.Items.Clear();
                cmbVGA.Items.Add("Auto Detect");

                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_VideoController"))
                {
                    foreach (ManagementObject mo in searcher.Get())
                    {
                        string name = mo["Name"]?.ToString();
                        string adapterRAM = mo["AdapterRAM"]?.ToString();

                        if (!string.IsNullOrEmpty(name) && !name.Contains("Microsoft Basic"))
                        {
                            long ram;
                            // Memory is added only when AdapterRAM parses as a positive number of
                            // bytes. If it does not, the name is listed without a size.
                            if (!string.IsNullOrEmpty(adapterRAM) && long.TryParse(adapterRAM, out ram))
                            {
                                if (ram > 0)
                                {
                                    // Integer division truncates. For example, 2147483648 bytes
                                    // gives 2048 MB and then 2 GB, so " (2 GB)" is added.
                                    // 536870912 bytes gives 512 MB and 0 GB, so " (512 MB)" is
                                    // added. 1610612736 bytes rounds down to " (1 GB)".
                                    long ramMB = ram / (1024 * 1024);
                                    long ramGB = ramMB / 1024;

                                    if (ramGB > 0)
                                        name += $" ({ramGB} GB)";
                                    else if (ramMB > 0)
                                        name += $" ({ramMB} MB)";
                                }
                            }

                            cmbVGA.Items.Add(name);
                        }
                    }
                }

                // Prefers the first detected adapter and falls back to Auto Detect when none was
                // added.
                if (cmbVGA.Items.Count > 1)
                {
                    cmbVGA.SelectedIndex = 1;
                }
                else
                {
                    cmbVGA.SelectedIndex = 0;
                }
            }
            catch (Exception)
            {
                // Reached on any failure of the query, including one partway through the loop, so
                // earlier entries are discarded.
                cmbVGA.Items.Clear();
                cmbVGA.Items.Add("Auto Detect");
                cmbVGA.Items.Add("NVIDIA GeForce GTX/RTX");
                cmbVGA.Items.Add("AMD Radeon RX/RX");
                cmbVGA.Items.Add("Intel HD/Iris Graphics");
                cmbVGA.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Each entry must keep the "W x H" form with single spaces. btnSave_Click splits on
        /// spaces, and LoadExistingSettings builds the same text to find a match.
        /// </summary>
        private void SetupResolutions()
        {
            cmbResolution.Items.Clear();
            cmbResolution.Items.AddRange(new string[] {
                "800 x 480", "800 x 500", "800 x 600", "864 x 480", "960 x 540",
                "1024 x 600", "1024 x 768", "1152 x 864", "1280 x 600", "1280 x 720",
                "1280 x 768", "1280 x 800", "1280 x 960", "1280 x 1024", "1366 x 768",
                "1440 x 900", "1440 x 1080", "1536 x 864", "1600 x 900", "1600 x 1024",
                "1600 x 1200", "1680 x 1050", "1768 x 992", "1920 x 1080", "1920 x 1200",
                "2048 x 1152", "2048 x 1536", "2560 x 1080", "2560 x 1440", "2560 x 1600",
                "2880 x 1800", "3072 x 1920", "3200 x 1800", "3200 x 2048", "3440 x 1440",
                "3840 x 2160", "3840 x 2400", "4096 x 2160", "5120 x 2700", "5120 x 4096",
                "6144 x 3160", "6400 x 4800", "7680 x 4320", "9192 x 4320"
            });

            // Index 16 is "1440 x 1080". Inserting or removing an entry earlier in the list
            // changes which resolution is the default.
            cmbResolution.SelectedIndex = 16;
        }

        /// <summary>
        /// The position of each item is the number written to the ini file, so reordering or
        /// inserting entries changes what saved values mean. Gamma is the exception: it is stored
        /// as its text, so each entry must match the file's spelling exactly.
        /// </summary>
        private void SetupQualitySettings()
        {
            cmbTexture.Items.AddRange(new string[] { "Low", "Medium", "High", "Very High" });
            cmbTexture.SelectedIndex = 3;

            cmbShadow.Items.AddRange(new string[] { "None", "Low", "Medium", "High" });
            cmbShadow.SelectedIndex = 0;

            cmbDynamicLight.Items.AddRange(new string[] { "None", "Low", "Medium", "High", "Very High" });
            cmbDynamicLight.SelectedIndex = 4;

            cmbGlow.Items.AddRange(new string[] { "Off", "Low", "Medium", "High" });
            cmbGlow.SelectedIndex = 0;

            cmbGamma.Items.AddRange(new string[] { "0.8", "0.9", "1.0", "1.1", "1.2", "1.8" });
            cmbGamma.SelectedIndex = 2;

            // Only English is offered, although the save and load mappings also handle three other
            // language names.
            cmbLanguage.Items.AddRange(new string[] { "English" });
            cmbLanguage.SelectedIndex = 0;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Writes each setting to R3Engine.ini. The relative path resolves against the current
        /// working directory, not the startup folder used for the images. A value whose control has
        /// no selection is skipped, leaving whatever the file already holds.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                string iniPath = ".\\R3Engine.ini";
                INIFile ini = new INIFile(iniPath);

                if (cmbResolution.SelectedItem != null)
                {
                    // For example, "1920 x 1080" splits into "1920", "x" and "1080", which gives
                    // ScreenXSize 1920 and ScreenYSize 1080. A loaded entry such as "1000 x 700
                    // (Custom)" splits into five parts and still yields 1000 and 700.
                    string[] resolution = cmbResolution.SelectedItem.ToString().Split(' ');
                    if (resolution.Length >= 3)
                    {
                        ini.WriteValue("RenderState", "ScreenXSize", resolution[0]);
                        ini.WriteValue("RenderState", "ScreenYSize", resolution[2]);
                    }
                }

                // The check box is captioned "Window", so checked means windowed and writes FALSE.
                // LoadExistingSettings applies the same inversion.
                ini.WriteValue("RenderState", "bFullScreen", chkFullScreen.Checked ? "FALSE" : "TRUE");

                if (cmbTexture.SelectedIndex >= 0)
                {
                    ini.WriteValue("RenderState", "TextureDetail", cmbTexture.SelectedIndex.ToString());
                }
                ini.WriteValue("RenderState", "bDetailTexture", chkDetailedTexture.Checked ? "TRUE" : "FALSE");

                if (cmbShadow.SelectedIndex >= 0)
                {
                    ini.WriteValue("RenderState", "ShadowDetail", cmbShadow.SelectedIndex.ToString());
                }

                if (cmbDynamicLight.SelectedIndex >= 0)
                {
                    ini.WriteValue("RenderState", "DynamicLight", cmbDynamicLight.SelectedIndex.ToString());
                }

                if (cmbGlow.SelectedIndex >= 0)
                {
                    // The glow index is stored under the key BboShasi, which LoadExistingSettings
                    // reads back into cmbGlow.
                    ini.WriteValue("RenderState", "BboShasi", cmbGlow.SelectedIndex.ToString());
                }

                if (cmbGamma.SelectedItem != null)
                {
                    ini.WriteValue("RenderState", "Gamma", cmbGamma.SelectedItem.ToString());
                }


                ini.WriteValue("Sound", "Sound", chkSound.Checked ? "TRUE" : "FALSE");
                ini.WriteValue("Sound", "Music", chkMusic.Checked ? "TRUE" : "FALSE");

                if (cmbLanguage.SelectedItem != null)
                {
                    // Any name not listed in the switch is saved as USA.
                    string langCode = "USA";
                    switch (cmbLanguage.SelectedItem.ToString())
                    {
                        case "English": langCode = "USA"; break;
                        case "Portuguese": langCode = "BRA"; break;
                        case "Spanish": langCode = "ESP"; break;
                        case "Korean": langCode = "KOR"; break;
                    }
                    ini.WriteValue("Setup", "Language", langCode);
                }

                // The dialog closes only after every write succeeds. On an exception it stays open
                // and shows the exception message.
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Erro ao salvar configurações: {ex.Message}",
                              "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void chkFullScreen_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// When the file is absent, the defaults stay. An exception partway through stops reading,
        /// so the settings already applied keep their file values and the rest keep their defaults.
        /// </summary>
        private void LoadExistingSettings()
        {
            string iniPath = ".\\R3Engine.ini";
            if (File.Exists(iniPath))
            {
                try
                {
                    INIFile ini = new INIFile(iniPath);

                    string width = ini.ReadValue("RenderState", "ScreenXSize");
                    string height = ini.ReadValue("RenderState", "ScreenYSize");
                    string fullscreen = ini.ReadValue("RenderState", "bFullScreen");

                    if (!string.IsNullOrEmpty(width) && !string.IsNullOrEmpty(height))
                    {
                        string resStr = $"{width} x {height}";
                        // Clears the default selection so that -1 afterwards means no list entry
                        // contained the saved size. The test is a substring match, not an exact
                        // comparison.
                        cmbResolution.SelectedIndex = -1;
                        for (int i = 0; i < cmbResolution.Items.Count; i++)
                        {
                            if (cmbResolution.Items[i].ToString().Contains($"{width} x {height}"))
                            {
                                cmbResolution.SelectedIndex = i;
                                break;
                            }
                        }

                        // An unknown size such as 1000 x 700 is added as "1000 x 700 (Custom)" and
                        // selected. The parts btnSave_Click reads still land at positions 0 and 2.
                        if (cmbResolution.SelectedIndex == -1)
                        {
                            cmbResolution.Items.Add($"{resStr} (Custom)");
                            cmbResolution.SelectedIndex = cmbResolution.Items.Count - 1;
                        }
                    }

                    // A missing key leaves "Window" unchecked, because only the exact text FALSE
                    // checks it.
                    chkFullScreen.Checked = (fullscreen == "FALSE");

                    string texDetail = ini.ReadValue("RenderState", "TextureDetail");
                    // A value that is not a number, or is outside the list, keeps the default. For
                    // example, TextureDetail 7 leaves Very High selected.
                    if (!string.IsNullOrEmpty(texDetail) && int.TryParse(texDetail, out int texIdx))
                    {
                        if (texIdx >= 0 && texIdx < cmbTexture.Items.Count)
                            cmbTexture.SelectedIndex = texIdx;
                    }

                    string detailedTex = ini.ReadValue("RenderState", "bDetailTexture");
                    // Only the exact, case-sensitive text TRUE checks the box. A missing key
                    // clears the designer's checked default.
                    chkDetailedTexture.Checked = (detailedTex == "TRUE");

                    string shadowDetail = ini.ReadValue("RenderState", "ShadowDetail");
                    if (!string.IsNullOrEmpty(shadowDetail) && int.TryParse(shadowDetail, out int shadowIdx))
                    {
                        if (shadowIdx >= 0 && shadowIdx < cmbShadow.Items.Count)
                            cmbShadow.SelectedIndex = shadowIdx;
                    }

                    string dynLight = ini.ReadValue("RenderState", "DynamicLight");
                    if (!string.IsNullOrEmpty(dynLight) && int.TryParse(dynLight, out int dynIdx))
                    {
                        if (dynIdx >= 0 && dynIdx < cmbDynamicLight.Items.Count)
                            cmbDynamicLight.SelectedIndex = dynIdx;
                    }

                    string bloom = ini.ReadValue("RenderState", "BboShasi");
                    if (!string.IsNullOrEmpty(bloom) && int.TryParse(bloom, out int bloomIdx))
                    {
                        if (bloomIdx >= 0 && bloomIdx < cmbGlow.Items.Count)
                            cmbGlow.SelectedIndex = bloomIdx;
                    }

                    // The match is exact text. A stored "1" does not match "1.0", so the default
                    // 1.0 stays selected.
                    string gamma = ini.ReadValue("RenderState", "Gamma");
                    if (!string.IsNullOrEmpty(gamma))
                    {
                        for (int i = 0; i < cmbGamma.Items.Count; i++)
                        {
                            if (cmbGamma.Items[i].ToString() == gamma)
                            {
                                cmbGamma.SelectedIndex = i;
                                break;
                            }
                        }
                    }

                    // Unknown codes map to English. A mapped name that is not in the list leaves
                    // the selection unchanged.
                    string language = ini.ReadValue("Setup", "Language");
                    if (!string.IsNullOrEmpty(language))
                    {
                        string langName = "English";
                        switch (language)
                        {
                            case "USA": langName = "English"; break;
                            case "BRA": langName = "Portuguese"; break;
                            case "ESP": langName = "Spanish"; break;
                            case "KOR": langName = "Korean"; break;
                        }
                        for (int i = 0; i < cmbLanguage.Items.Count; i++)
                        {
                            if (cmbLanguage.Items[i].ToString() == langName)
                            {
                                cmbLanguage.SelectedIndex = i;
                                break;
                            }
                        }
                    }

                    string sound = ini.ReadValue("Sound", "Sound");
                    string music = ini.ReadValue("Sound", "Music");
                    // As with the other flags, only an exact TRUE checks the box, so a missing key
                    // turns sound or music off.
                    chkSound.Checked = (sound == "TRUE");
                    chkMusic.Checked = (music == "TRUE");
                }
                catch (Exception)
                {
                }
            }
        }

        private void lblResolution_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The button images are not in components. They are released by the Disposed handlers
        /// added in the image loaders.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Sets the initial layout, colours and event wiring. SetupModernSettings and
        /// SetupModernFonts later overwrite several of these values, including fonts, the form
        /// colour and the height.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.picBoxClose = new System.Windows.Forms.PictureBox();
            this.picBoxSave = new System.Windows.Forms.PictureBox();
            this.lblVGA = new System.Windows.Forms.Label();
            this.cmbVGA = new System.Windows.Forms.ComboBox();
            this.lblResolution = new System.Windows.Forms.Label();
            this.cmbResolution = new System.Windows.Forms.ComboBox();
            this.chkFullScreen = new System.Windows.Forms.CheckBox();
            this.lblMonitor = new System.Windows.Forms.Label();
            this.lblTexture = new System.Windows.Forms.Label();
            this.cmbTexture = new System.Windows.Forms.ComboBox();
            this.chkDetailedTexture = new System.Windows.Forms.CheckBox();
            this.lblShadow = new System.Windows.Forms.Label();
            this.cmbShadow = new System.Windows.Forms.ComboBox();
            this.lblDynamicLight = new System.Windows.Forms.Label();
            this.cmbDynamicLight = new System.Windows.Forms.ComboBox();
            this.lblGlow = new System.Windows.Forms.Label();
            this.cmbGlow = new System.Windows.Forms.ComboBox();
            this.lblGamma = new System.Windows.Forms.Label();
            this.cmbGamma = new System.Windows.Forms.ComboBox();
            this.lblSound = new System.Windows.Forms.Label();
            this.chkSound = new System.Windows.Forms.CheckBox();
            this.chkMusic = new System.Windows.Forms.CheckBox();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.cmbLanguage = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxSave)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(15, 10);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(84, 25);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Settings";
            // 
            // picBoxClose
            // 
            this.picBoxClose.BackColor = System.Drawing.Color.Transparent;
            this.picBoxClose.Location = new System.Drawing.Point(365, 10);
            this.picBoxClose.Name = "picBoxClose";
            this.picBoxClose.Size = new System.Drawing.Size(23, 25);
            this.picBoxClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBoxClose.TabIndex = 1;
            this.picBoxClose.TabStop = false;
            this.picBoxClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // picBoxSave
            // 
            this.picBoxSave.BackColor = System.Drawing.Color.Transparent;
            this.picBoxSave.Location = new System.Drawing.Point(294, 429);
            this.picBoxSave.Name = "picBoxSave";
            this.picBoxSave.Size = new System.Drawing.Size(86, 35);
            this.picBoxSave.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBoxSave.TabIndex = 25;
            this.picBoxSave.TabStop = false;
            this.picBoxSave.Click += new System.EventHandler(this.picBoxSave_Click);
            // 
            // lblVGA
            // 
            this.lblVGA.AutoSize = true;
            this.lblVGA.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVGA.ForeColor = System.Drawing.Color.White;
            this.lblVGA.Location = new System.Drawing.Point(15, 55);
            this.lblVGA.Name = "lblVGA";
            this.lblVGA.Size = new System.Drawing.Size(35, 17);
            this.lblVGA.TabIndex = 2;
            this.lblVGA.Text = "VGA";
            // 
            // cmbVGA
            // 
            this.cmbVGA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(55)))));
            this.cmbVGA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVGA.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbVGA.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cmbVGA.ForeColor = System.Drawing.Color.White;
            this.cmbVGA.FormattingEnabled = true;
            this.cmbVGA.Location = new System.Drawing.Point(130, 55);
            this.cmbVGA.Name = "cmbVGA";
            this.cmbVGA.Size = new System.Drawing.Size(240, 23);
            this.cmbVGA.TabIndex = 3;
            // 
            // lblResolution
            // 
            this.lblResolution.AutoSize = true;
            this.lblResolution.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResolution.ForeColor = System.Drawing.Color.White;
            this.lblResolution.Location = new System.Drawing.Point(15, 95);
            this.lblResolution.Name = "lblResolution";
            this.lblResolution.Size = new System.Drawing.Size(74, 17);
            this.lblResolution.TabIndex = 4;
            this.lblResolution.Text = "Resolution";
            this.lblResolution.Click += new System.EventHandler(this.lblResolution_Click);
            // 
            // cmbResolution
            // 
            this.cmbResolution.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(55)))));
            this.cmbResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbResolution.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbResolution.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cmbResolution.ForeColor = System.Drawing.Color.White;
            this.cmbResolution.FormattingEnabled = true;
            this.cmbResolution.Location = new System.Drawing.Point(130, 75);
            this.cmbResolution.Name = "cmbResolution";
            this.cmbResolution.Size = new System.Drawing.Size(120, 23);
            this.cmbResolution.TabIndex = 5;
            // 
            // chkFullScreen
            // 
            this.chkFullScreen.AutoSize = true;
            this.chkFullScreen.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.chkFullScreen.ForeColor = System.Drawing.Color.White;
            this.chkFullScreen.Location = new System.Drawing.Point(270, 97);
            this.chkFullScreen.Name = "chkFullScreen";
            this.chkFullScreen.Size = new System.Drawing.Size(70, 19);
            this.chkFullScreen.TabIndex = 6;
            this.chkFullScreen.Text = "Window";
            this.chkFullScreen.UseVisualStyleBackColor = true;
            this.chkFullScreen.CheckedChanged += new System.EventHandler(this.chkFullScreen_CheckedChanged);
            // 
            // lblMonitor
            // 
            this.lblMonitor.AutoSize = true;
            this.lblMonitor.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblMonitor.ForeColor = System.Drawing.Color.LightBlue;
            this.lblMonitor.Location = new System.Drawing.Point(127, 125);
            this.lblMonitor.Name = "lblMonitor";
            this.lblMonitor.Size = new System.Drawing.Size(119, 15);
            this.lblMonitor.TabIndex = 7;
            this.lblMonitor.Text = "Monitor : 1920 x 1080";
            // 
            // lblTexture
            // 
            this.lblTexture.AutoSize = true;
            this.lblTexture.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTexture.ForeColor = System.Drawing.Color.White;
            this.lblTexture.Location = new System.Drawing.Point(15, 155);
            this.lblTexture.Name = "lblTexture";
            this.lblTexture.Size = new System.Drawing.Size(54, 17);
            this.lblTexture.TabIndex = 8;
            this.lblTexture.Text = "Texture";
            // 
            // cmbTexture
            // 
            this.cmbTexture.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(55)))));
            this.cmbTexture.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTexture.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbTexture.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cmbTexture.ForeColor = System.Drawing.Color.White;
            this.cmbTexture.FormattingEnabled = true;
            this.cmbTexture.Location = new System.Drawing.Point(130, 155);
            this.cmbTexture.Name = "cmbTexture";
            this.cmbTexture.Size = new System.Drawing.Size(120, 23);
            this.cmbTexture.TabIndex = 9;
            // 
            // chkDetailedTexture
            // 
            this.chkDetailedTexture.AutoSize = true;
            this.chkDetailedTexture.Checked = true;
            this.chkDetailedTexture.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDetailedTexture.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.chkDetailedTexture.ForeColor = System.Drawing.Color.White;
            this.chkDetailedTexture.Location = new System.Drawing.Point(270, 157);
            this.chkDetailedTexture.Name = "chkDetailedTexture";
            this.chkDetailedTexture.Size = new System.Drawing.Size(110, 19);
            this.chkDetailedTexture.TabIndex = 10;
            this.chkDetailedTexture.Text = "Detailed Texture";
            this.chkDetailedTexture.UseVisualStyleBackColor = true;
            // 
            // lblShadow
            // 
            this.lblShadow.AutoSize = true;
            this.lblShadow.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblShadow.ForeColor = System.Drawing.Color.White;
            this.lblShadow.Location = new System.Drawing.Point(15, 195);
            this.lblShadow.Name = "lblShadow";
            this.lblShadow.Size = new System.Drawing.Size(56, 17);
            this.lblShadow.TabIndex = 11;
            this.lblShadow.Text = "Shadow";
            // 
            // cmbShadow
            // 
            this.cmbShadow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(55)))));
            this.cmbShadow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShadow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbShadow.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cmbShadow.ForeColor = System.Drawing.Color.White;
            this.cmbShadow.FormattingEnabled = true;
            this.cmbShadow.Location = new System.Drawing.Point(130, 195);
            this.cmbShadow.Name = "cmbShadow";
            this.cmbShadow.Size = new System.Drawing.Size(120, 23);
            this.cmbShadow.TabIndex = 12;
            // 
            // lblDynamicLight
            // 
            this.lblDynamicLight.AutoSize = true;
            this.lblDynamicLight.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblDynamicLight.ForeColor = System.Drawing.Color.White;
            this.lblDynamicLight.Location = new System.Drawing.Point(15, 235);
            this.lblDynamicLight.Name = "lblDynamicLight";
            this.lblDynamicLight.Size = new System.Drawing.Size(97, 19);
            this.lblDynamicLight.TabIndex = 13;
            this.lblDynamicLight.Text = "Dynamic Light";
            // 
            // cmbDynamicLight
            // 
            this.cmbDynamicLight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(55)))));
            this.cmbDynamicLight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDynamicLight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbDynamicLight.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cmbDynamicLight.ForeColor = System.Drawing.Color.White;
            this.cmbDynamicLight.FormattingEnabled = true;
            this.cmbDynamicLight.Location = new System.Drawing.Point(130, 235);
            this.cmbDynamicLight.Name = "cmbDynamicLight";
            this.cmbDynamicLight.Size = new System.Drawing.Size(120, 23);
            this.cmbDynamicLight.TabIndex = 14;
            // 
            // lblGlow
            // 
            this.lblGlow.AutoSize = true;
            this.lblGlow.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblGlow.ForeColor = System.Drawing.Color.White;
            this.lblGlow.Location = new System.Drawing.Point(15, 275);
            this.lblGlow.Name = "lblGlow";
            this.lblGlow.Size = new System.Drawing.Size(40, 19);
            this.lblGlow.TabIndex = 15;
            this.lblGlow.Text = "Glow";
            // 
            // cmbGlow
            // 
            this.cmbGlow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(55)))));
            this.cmbGlow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGlow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbGlow.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cmbGlow.ForeColor = System.Drawing.Color.White;
            this.cmbGlow.FormattingEnabled = true;
            this.cmbGlow.Location = new System.Drawing.Point(130, 275);
            this.cmbGlow.Name = "cmbGlow";
            this.cmbGlow.Size = new System.Drawing.Size(120, 23);
            this.cmbGlow.TabIndex = 16;
            // 
            // lblGamma
            // 
            this.lblGamma.AutoSize = true;
            this.lblGamma.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblGamma.ForeColor = System.Drawing.Color.White;
            this.lblGamma.Location = new System.Drawing.Point(15, 315);
            this.lblGamma.Name = "lblGamma";
            this.lblGamma.Size = new System.Drawing.Size(57, 19);
            this.lblGamma.TabIndex = 17;
            this.lblGamma.Text = "Gamma";
            // 
            // cmbGamma
            // 
            this.cmbGamma.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(55)))));
            this.cmbGamma.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGamma.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbGamma.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cmbGamma.ForeColor = System.Drawing.Color.White;
            this.cmbGamma.FormattingEnabled = true;
            this.cmbGamma.Location = new System.Drawing.Point(130, 315);
            this.cmbGamma.Name = "cmbGamma";
            this.cmbGamma.Size = new System.Drawing.Size(120, 23);
            this.cmbGamma.TabIndex = 18;
            // 
            // lblSound
            // 
            this.lblSound.AutoSize = true;
            this.lblSound.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblSound.ForeColor = System.Drawing.Color.White;
            this.lblSound.Location = new System.Drawing.Point(15, 355);
            this.lblSound.Name = "lblSound";
            this.lblSound.Size = new System.Drawing.Size(48, 19);
            this.lblSound.TabIndex = 19;
            this.lblSound.Text = "Sound";
            // 
            // chkSound
            // 
            this.chkSound.AutoSize = true;
            this.chkSound.Checked = true;
            this.chkSound.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSound.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.chkSound.ForeColor = System.Drawing.Color.White;
            this.chkSound.Location = new System.Drawing.Point(130, 357);
            this.chkSound.Name = "chkSound";
            this.chkSound.Size = new System.Drawing.Size(60, 19);
            this.chkSound.TabIndex = 20;
            this.chkSound.Text = "Sound";
            this.chkSound.UseVisualStyleBackColor = true;
            // 
            // chkMusic
            // 
            this.chkMusic.AutoSize = true;
            this.chkMusic.Checked = true;
            this.chkMusic.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMusic.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.chkMusic.ForeColor = System.Drawing.Color.White;
            this.chkMusic.Location = new System.Drawing.Point(220, 357);
            this.chkMusic.Name = "chkMusic";
            this.chkMusic.Size = new System.Drawing.Size(58, 19);
            this.chkMusic.TabIndex = 21;
            this.chkMusic.Text = "Music";
            this.chkMusic.UseVisualStyleBackColor = true;
            // 
            // lblLanguage
            // 
            this.lblLanguage.AutoSize = true;
            this.lblLanguage.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblLanguage.ForeColor = System.Drawing.Color.White;
            this.lblLanguage.Location = new System.Drawing.Point(15, 395);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(69, 19);
            this.lblLanguage.TabIndex = 22;
            this.lblLanguage.Text = "Language";
            // 
            // cmbLanguage
            // 
            this.cmbLanguage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(55)))));
            this.cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLanguage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbLanguage.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cmbLanguage.ForeColor = System.Drawing.Color.White;
            this.cmbLanguage.FormattingEnabled = true;
            this.cmbLanguage.Location = new System.Drawing.Point(130, 395);
            this.cmbLanguage.Name = "cmbLanguage";
            this.cmbLanguage.Size = new System.Drawing.Size(120, 23);
            this.cmbLanguage.TabIndex = 23;
            // 
            // frmSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(40)))));
            this.ClientSize = new System.Drawing.Size(400, 520);
            this.Controls.Add(this.cmbLanguage);
            this.Controls.Add(this.lblLanguage);
            this.Controls.Add(this.chkMusic);
            this.Controls.Add(this.chkSound);
            this.Controls.Add(this.lblSound);
            this.Controls.Add(this.cmbGamma);
            this.Controls.Add(this.lblGamma);
            this.Controls.Add(this.cmbGlow);
            this.Controls.Add(this.lblGlow);
            this.Controls.Add(this.cmbDynamicLight);
            this.Controls.Add(this.lblDynamicLight);
            this.Controls.Add(this.cmbShadow);
            this.Controls.Add(this.lblShadow);
            this.Controls.Add(this.chkDetailedTexture);
            this.Controls.Add(this.cmbTexture);
            this.Controls.Add(this.lblTexture);
            this.Controls.Add(this.lblMonitor);
            this.Controls.Add(this.chkFullScreen);
            this.Controls.Add(this.cmbResolution);
            this.Controls.Add(this.lblResolution);
            this.Controls.Add(this.cmbVGA);
            this.Controls.Add(this.lblVGA);
            this.Controls.Add(this.picBoxClose);
            this.Controls.Add(this.picBoxSave);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSettings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmSettings_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picBoxClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxSave)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
