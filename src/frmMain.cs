/*
 * Borderless launcher window that shows a login panel, runs an update pass before it enables
 * login, and then passes the credentials to a game-starting object on a worker thread. Startup is
 * driven by the Load event: CheckAndApplyUpdates awaits the updater, then CompleteInitialization
 * loads images, restores a saved account, and wires dragging and painting. A short timer then
 * installs the text-box placeholders and enables the login icon while the window fades in from
 * zero opacity. The username box feeds an autocomplete that looks up saved accounts and fills in
 * the password. Settings and account-manager windows are kept in fields; each handler that opens
 * one closes the other if it is visible, and a one-second timer repaints a countdown panel.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Linq;
using System.Diagnostics;
using static RFLauncher.RF;
using static RFLauncher.AccountManager;
using System.Drawing.Drawing2D;
using System.Threading;

namespace RFLauncher
{
    /// <summary>
    /// Launcher state lives in instance fields. The two child-window references also act as
    /// open/closed flags. countdownTimer must outlive startup so OnFormClosed can stop it. The text
    /// boxes carry placeholder text that GetTextBoxValue and the autocomplete handler compare
    /// against literally.
    /// </summary>
    public class frmMain : Form
    {
        /// <summary>
        /// Folder holding the images read by LoadResources and by the two hover setups. It is
        /// resolved from the executable's folder, and every lookup checks File.Exists first, so
        /// missing files are tolerated.
        /// </summary>
        private string resourcePath = Path.Combine(Application.StartupPath, "system", "Launcher", "Resources");
        /// <summary>
        /// Created by CreateLoginDirectory during startup if it is absent; a failure to create it
        /// is silently ignored.
        /// </summary>
        private string loginPath = Path.Combine(Application.StartupPath, "system", "Launcher", "Resources", "login");
        private string accountFilePath = Path.Combine(Application.StartupPath, "system", "Launcher", "Resources", "login", "account.txt");

        /// <summary>
        /// Created in the constructor and used three ways: reading the current user at startup,
        /// saving on login when Save is ticked, and the account lookup in the username
        /// autocomplete.
        /// </summary>
        private AccountManager accountManager;
        /// <summary>
        /// Non-null only while a settings window exists. The FormClosed handler set in
        /// OpenSettingsWithFade resets it, and btnSettings_Click checks it together with Visible to
        /// decide whether to close or open.
        /// </summary>
        private frmSettings settingsForm;
        /// <summary>
        /// Replaced with a fresh instance each time OpenAccountManagerWithFade runs, and reset to
        /// null on close and after an account is picked.
        /// </summary>
        private frmAccountManager accountManagerForm;
        /// <summary>
        /// Created in SetupColoredBorder and kept as a field so OnFormClosed can stop and dispose
        /// it; its ticks only invalidate panel1.
        /// </summary>
        private System.Windows.Forms.Timer countdownTimer;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Controls built in InitializeComponent. panelLogin holds panel2 (logo, both text boxes,
        /// login icon and Save box) and panel1 (the countdown). panelTopIcons holds the four side
        /// icons, and picBoxClose sits directly on the form.
        /// </summary>
        private Panel panelLogin;
        private PictureBox picBoxDiscord;
        private PictureBox picBoxAccount;
        private PictureBox picBoxWeb;
        private PictureBox picBoxSettings;
        private Panel panelTopIcons;
        private PictureBox picBoxClose;
        private Panel panel2;
        private PictureBox picBoxLogo;
        private TextBox txtboxUsername;
        private PictureBox picBoxLogin;
        private TextBox txtboxPassword;
        private CheckBox chkSaveLogin;
        private Panel panel1;

        // Data/hora alvo: 01/09/2025 às 00:00
        private DateTime targetDate = new DateTime(2025, 9, 1);

        // Para arrastar o form
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        /// <summary>
        /// ReleaseCapture drops the mouse capture taken by the pressed control, so the message sent
        /// right after it can start a native window move.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// Message id for a left-button press in the non-client area. Sent with HT_CAPTION, it
        /// makes Windows treat a press on client space as a press on the title bar.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        /// <summary>
        /// Hit-test code for the caption area, passed as wParam together with WM_NCLBUTTONDOWN.
        /// </summary>
        public const int HT_CAPTION = 0x2;


        /// <summary>
        /// InitializeComponent must run first because every later call touches its controls.
        /// accountManager must exist before LoadCurrentAccount and the username TextChanged handler
        /// query it. Opacity starts at 0 so nothing is visible until StartFadeIn raises it after
        /// startup.
        /// </summary>
        public frmMain()
        {
            InitializeComponent();
            SetupLoginIcon();
            accountManager = new AccountManager();
            SetupAutoComplete();

            
            // Definir transparência inicial
            this.Opacity = 0;
        }

        /// <summary>
        /// Runs once, 100 ms into CompleteInitialization's timer, so LoadCurrentAccount has already
        /// filled the boxes when placeholders are decided. The placeholder handlers are hooked
        /// before the caret handler, so on Enter a placeholder is cleared first and the caret then
        /// goes to the end of whatever text remains.
        /// </summary>
        private void SetupModernTextBoxes()
        {
            // Configurar altura e estilo dos TextBoxes
            txtboxUsername.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            txtboxPassword.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            
            // Definir alinhamento e posição
            txtboxUsername.TextAlign = HorizontalAlignment.Left;
            txtboxPassword.TextAlign = HorizontalAlignment.Left;
            
            // Configurar placeholders
            SetupPlaceholder(txtboxUsername, "👤 Username");
            SetupPlaceholder(txtboxPassword, "🔒 Password");
            
            // Posicionar cursor ao entrar
            AddTextBoxPadding(txtboxUsername);
            AddTextBoxPadding(txtboxPassword);
        }
        
        /// <summary>
        /// Each call adds a new Enter handler and a new Leave handler to the box. Placeholder text
        /// is grey (150,150,150) and real text is white; the username autocomplete relies on that
        /// colour to tell a filled password from the placeholder.
        /// </summary>
        private void SetupPlaceholder(TextBox textBox, string placeholderText)
        {
            // The placeholder is shown only when the box is empty or already holds the
            // placeholder. Text filled in by LoadCurrentAccount before this runs is kept. A box
            // that already has the focus (the first one, at start) gets no placeholder: its Enter
            // handler would not run again to clear it, and typing would append to it.
            if (!textBox.Focused && (string.IsNullOrWhiteSpace(textBox.Text) || textBox.Text == placeholderText))
            {
                textBox.Text = placeholderText;
                textBox.ForeColor = Color.FromArgb(150, 150, 150);
                if (textBox == txtboxPassword)
                {
                    textBox.PasswordChar = '\0'; // Mostrar texto do placeholder
                }
            }
            
            // Clears the placeholder when the box gains focus and re-applies the password mask.
            // Text typed by the user or restored from an account is never cleared, because it does
            // not equal placeholderText.
            textBox.Enter += (sender, e) =>
            {
                if (textBox.Text == placeholderText)
                {
                    textBox.Text = "";
                    textBox.ForeColor = Color.White;
                    if (textBox == txtboxPassword)
                    {
                        textBox.PasswordChar = '●'; // Mascarar senha
                    }
                }
            };
            
            // Whitespace-only input counts as empty. Leaving a box that holds only spaces swaps
            // them for the placeholder, which GetTextBoxValue then reads as an empty string.
            textBox.Leave += (sender, e) =>
            {
                if (string.IsNullOrWhiteSpace(textBox.Text))
                {
                    textBox.Text = placeholderText;
                    textBox.ForeColor = Color.FromArgb(150, 150, 150);
                    if (textBox == txtboxPassword)
                    {
                        textBox.PasswordChar = '\0'; // Remover mascaramento
                    }
                }
            };
        }
        
        /// <summary>
        /// Adds one more Enter handler, registered after SetupPlaceholder's, so the caret goes to
        /// index 0 in a just-cleared box and after the last character of a filled one, e.g. index 5
        /// for a five-letter name.
        /// </summary>
        private void AddTextBoxPadding(TextBox textBox)
        {
            // Posicionar o cursor no final do texto
            textBox.Enter += (sender, e) =>
            {
                textBox.SelectionStart = textBox.Text.Length;
            };
        }
        
        /// <summary>
        /// Turns the placeholder back into an empty string so validation sees an unfilled box. The
        /// match is exact on the same literals passed to SetupPlaceholder and tested in the
        /// autocomplete, so all of them must change together. Any other text box is returned
        /// unchanged.
        /// </summary>
        private string GetTextBoxValue(TextBox textBox)
        {
            // Retorna valor real do textbox (ignora placeholder)
            if (textBox == txtboxUsername)
            {
                return textBox.Text == "👤 Username" ? "" : textBox.Text;
            }
            else if (textBox == txtboxPassword)
            {
                return textBox.Text == "🔒 Password" ? "" : textBox.Text;
            }
            return textBox.Text;
        }
        


        /// <summary>
        /// Gives the login icon a hand cursor and applies the scaling hover effect to the four side
        /// icons. The login icon's own image swap is wired later by SetupLoginButtonHoverEffect.
        /// </summary>
        private void SetupLoginIcon()
        {
            picBoxLogin.Cursor = Cursors.Hand;
            SetupIconHoverEffect(picBoxDiscord);
            SetupIconHoverEffect(picBoxAccount);
            SetupIconHoverEffect(picBoxWeb);
            SetupIconHoverEffect(picBoxSettings);
        }

        /// <summary>
        /// Each icon gets its own timer and its own captured state, so icons animate independently.
        /// originalSize and originalLocation are captured once, when the handlers are wired, and
        /// every frame scales around them, so the icon grows outward from its centre rather than
        /// from its top-left corner.
        /// </summary>
        private void SetupIconHoverEffect(PictureBox pictureBox)
        {
            Size originalSize = pictureBox.Size;
            Point originalLocation = pictureBox.Location;
            
            System.Windows.Forms.Timer hoverTimer = new System.Windows.Forms.Timer();
            hoverTimer.Interval = 16; // 60 FPS para suavidade
            
            bool isHovering = false;
            bool isPressed = false;
            float currentScale = 1.0f;
            float targetScale = 1.0f;
            
            hoverTimer.Tick += (s, e) =>
            {
                // Easing: going from 1.0 toward 1.06, the gap shrinks by 15% each tick (0.06,
                // 0.051, 0.043 …). It falls to 0.01 or below after about a dozen 16 ms ticks,
                // roughly 200 ms, and then the timer stops itself.
                float difference = targetScale - currentScale;
                if (Math.Abs(difference) > 0.01f)
                {
                    currentScale += difference * 0.15f; // Suavidade da animação
                    
                    // Sizes are truncated to int. A 30×30 icon at scale 1.05 becomes 31×31 (31.5
                    // cut to 31), and the offset (31−30)/2 is 0 by integer division. Centring
                    // therefore only moves the icon once it has grown by two pixels or more.
                    int newWidth = (int)(originalSize.Width * currentScale);
                    int newHeight = (int)(originalSize.Height * currentScale);
                    int offsetX = (newWidth - originalSize.Width) / 2;
                    int offsetY = (newHeight - originalSize.Height) / 2;
                    
                    pictureBox.Size = new Size(newWidth, newHeight);
                    pictureBox.Location = new Point(
                        originalLocation.X - offsetX,
                        originalLocation.Y - offsetY
                    );
                }
                else
                {
                    // Snaps the scale to the target but keeps the size from the last resize, which
                    // is already within the 0.01 threshold of the target.
                    currentScale = targetScale;
                    hoverTimer.Stop();
                }
            };
            
            pictureBox.MouseEnter += (sender, e) =>
            {
                isHovering = true;
                // Raises the icon above its siblings so the enlarged image is not drawn under a
                // neighbouring icon.
                pictureBox.BringToFront();
                
                // If the button is still held when the pointer returns, the smaller pressed scale
                // of 1.03 is used instead of the 1.06 hover scale.
                targetScale = isPressed ? 1.03f : 1.06f;
                hoverTimer.Start();
            };
            
            pictureBox.MouseLeave += (sender, e) =>
            {
                isHovering = false;
                // Leaving also clears the pressed state, so releasing the button outside the icon
                // does not leave it shrunk.
                isPressed = false;
                
                targetScale = 1.0f;
                hoverTimer.Start();
            };
            
            // Eventos para detectar clique
            pictureBox.MouseDown += (sender, e) =>
            {
                if (e.Button == MouseButtons.Left)
                {
                    isPressed = true;
                    targetScale = 1.03f;
                    hoverTimer.Start();
                }
            };
            
            pictureBox.MouseUp += (sender, e) =>
            {
                if (e.Button == MouseButtons.Left)
                {
                    isPressed = false;
                    // Goes back to the hover scale only if the pointer is still over the icon;
                    // otherwise it returns to normal size.
                    targetScale = isHovering ? 1.06f : 1.0f;
                    hoverTimer.Start();
                }
            };
        }
        
        /// <summary>
        /// Three identical handlers, on the form, panelLogin and the logo. Clearing ActiveControl
        /// moves focus off the text boxes and fires their Leave handlers. ReleaseCapture frees the
        /// mouse, and WM_NCLBUTTONDOWN with HT_CAPTION starts a normal window move. The form is
        /// borderless, so it has no title bar to drag. Presses on the text boxes, panel1 or panel2
        /// reach those controls instead and start no drag.
        /// </summary>
        private void SetupDragFunctionality()
        {
            // Arrastar o form pelos painéis
            MouseDown += (sender, e) =>
            {
                if (e.Button == MouseButtons.Left)
                {
                    ActiveControl = null;
                    ReleaseCapture();
                    SendMessage(Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
                }
            };

            // Painel de login
            panelLogin.MouseDown += (sender, e) =>
            {
                if (e.Button == MouseButtons.Left)
                {
                    ActiveControl = null;
                    ReleaseCapture();
                    SendMessage(Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
                }
            };

            // Logo
            picBoxLogo.MouseDown += (sender, e) =>
            {
                if (e.Button == MouseButtons.Left)
                {
                    ActiveControl = null;
                    ReleaseCapture();
                    SendMessage(Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
                }
            };
        }

        /// <summary>
        /// Login stays disabled until CompleteInitialization's timer re-enables it, so no login can
        /// start while updates run. CheckAndApplyUpdates is async void and returns at its first
        /// await, so loading of the form carries on.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            picBoxLogin.Enabled = false;
            this.Text = "RF Launcher - Iniciando...";
            
            CheckAndApplyUpdates();
        }
        
        /// <summary>
        /// Runs on the UI thread. Only the fixed Task.Delay pauses are awaited; DebugAllFiles,
        /// CheckForUpdates and each DownloadFile call run synchronously on that thread, and the
        /// title text is the only progress display. Any exception in the update steps is caught and
        /// reported as offline mode. CompleteInitialization runs after the try block in every case,
        /// so startup goes on whatever the update outcome.
        /// </summary>
        private async void CheckAndApplyUpdates()
        {
            try
            {
                var updater = new SimpleUpdater();
                
                // Debug primeiro
                this.Text = "RF Launcher - Gerando lista de arquivos...";
                updater.DebugAllFiles();
                
                this.Text = "RF Launcher - Lista criada! Verifique debug_arquivos.txt";
                // A fixed three-second pause on every start, which keeps that title visible before
                // the update check runs.
                await Task.Delay(3000);
                
                bool hasUpdates = updater.CheckForUpdates();
                
                if (hasUpdates)
                {
                    this.Text = "RF Launcher - Baixando atualizações...";
                    
                    var modifiedFiles = updater.GetModifiedFiles();
                    // If updates are reported but the list is empty, the title is not changed and
                    // CompleteUpdate is not called; control falls through to
                    // CompleteInitialization.
                    if (modifiedFiles.Count > 0)
                    {
                        // Baixar arquivos
                        for (int i = 0; i < modifiedFiles.Count; i++)
                        {
                            var file = modifiedFiles[i];
                            var fileName = Path.GetFileName(file);
                            this.Text = $"RF Launcher - Baixando {i+1}/{modifiedFiles.Count}: {fileName}";
                            
                            // The status callback marshals to the UI thread only when it is called
                            // from another thread; called on the UI thread, it sets the title
                            // directly.
                            bool success = updater.DownloadFile(file, (status) => 
                            {
                                if (this.InvokeRequired)
                                    this.Invoke(new Action(() => this.Text = "RF Launcher - " + status));
                                else
                                    this.Text = "RF Launcher - " + status;
                            });
                            
                            // A failed file is reported for one second and then skipped. The loop
                            // moves on, and CompleteUpdate is still called afterwards.
                            if (!success)
                            {
                                this.Text = $"RF Launcher - Erro ao baixar {fileName}";
                                await Task.Delay(1000);
                                // Continua mesmo com erro
                            }
                        }
                        
                        // Finalizar
                        updater.CompleteUpdate();
                        this.Text = "RF Launcher - Atualização concluída!";
                        await Task.Delay(2000);
                    }
                }
                else
                {
                    this.Text = "RF Launcher - Atualizado";
                    await Task.Delay(1000);
                }
            }
            catch (Exception)
            {
                this.Text = "RF Launcher - Modo offline";
                await Task.Delay(2000);
            }
            
            // Completar inicialização após atualização
            CompleteInitialization();
        }
        

        /// <summary>
        /// Runs once after the update pass. CreateLoginDirectory comes before LoadCurrentAccount.
        /// LoadCurrentAccount must come before the delayed SetupModernTextBoxes so a restored login
        /// is not replaced by placeholders. The fade-in starts immediately, while the text boxes
        /// are set up 100 ms later.
        /// </summary>
        private void CompleteInitialization()
        {
            // Durante carregamento
            this.Text = "RF Launcher - Carregando...";
            
            LoadResources();
            CreateLoginDirectory();
            LoadCurrentAccount();
            SetupDragFunctionality();
            SetupColoredBorder();
            SetupPanelsTransparency();
            
            // Inicializar TextBoxes com delay para evitar mostrar estado inicial
            System.Windows.Forms.Timer initTimer = new System.Windows.Forms.Timer();
            // One-shot timer: on its first tick, 100 ms after start, the handler stops and
            // disposes it. Placeholders and the enabled login icon appear while the fade-in is
            // already running.
            initTimer.Interval = 100;
            initTimer.Tick += (s, args) =>
            {
                SetupModernTextBoxes();
                initTimer.Stop();
                initTimer.Dispose();
                
                // Reabilitar interação apenas após tudo carregar
                picBoxLogin.Enabled = true;
                
                // Interface carregada e pronta
                this.Text = "RF Launcher";
            };
            initTimer.Start();
            
            // Fade in gradual (customizado)
            StartFadeIn();
        }
        
        /// <summary>
        /// Raises the main window's opacity by 0.05 every 16 ms, so it goes from 0 to fully opaque
        /// in about 20 ticks, roughly a third of a second. The timer then stops and disposes
        /// itself.
        /// </summary>
        private void StartFadeIn()
        {
            var fadeTimer = new System.Windows.Forms.Timer();
            fadeTimer.Interval = 16; // ~60fps
            
            fadeTimer.Tick += (s, args) =>
            {
                if (this.Opacity < 1.0)
                {
                    this.Opacity += 0.05; // Incremento gradual
                }
                else
                {
                    // Pins the final value at exactly 1.0 once the steps have reached or passed
                    // it.
                    this.Opacity = 1.0;
                    fadeTimer.Stop();
                    fadeTimer.Dispose();
                }
            };
            
            fadeTimer.Start();
        }

        /// <summary>
        /// Restores the account the manager reports as current. The username is set before the
        /// password because setting it fires the autocomplete, which may fill the password from
        /// another saved account whose name starts with this one; the password set afterwards wins.
        /// Save is ticked only when an account was restored, and any exception unticks it.
        /// </summary>
        private void LoadCurrentAccount()
        {
            try
            {
                var currentAccount = accountManager.GetCurrentUser();
                if (currentAccount != null)
                {
                    txtboxUsername.Text = currentAccount.Username;
                    txtboxUsername.ForeColor = Color.White;
                    txtboxPassword.Text = currentAccount.Password;
                    txtboxPassword.ForeColor = Color.White;
                    txtboxPassword.PasswordChar = '●'; // Aplicar máscara
                    chkSaveLogin.Checked = true;
                }
                else
                {
                    chkSaveLogin.Checked = false;
                }
            }
            catch (Exception)
            {
                chkSaveLogin.Checked = false;
            }
        }

        /// <summary>
        /// Creates loginPath, including any missing parent folders, when it is absent. Any error is
        /// swallowed, so startup continues without the folder.
        /// </summary>
        private void CreateLoginDirectory()
        {
            try
            {
                if (!Directory.Exists(loginPath))
                {
                    Directory.CreateDirectory(loginPath);
                }
            }
            catch (Exception)
            {
                // Ignora se não conseguir criar o diretório
            }
        }

        /// <summary>
        /// Every image is optional: a missing file leaves its control blank. The window icon comes
        /// from the embedded resource first, and from the resources folder only if that read
        /// throws; a null stream keeps the default icon. Any other exception skips the remaining
        /// loads, including both hover setups, and shows one warning. Image.FromFile keeps each
        /// file open while its image exists.
        /// </summary>
        private void LoadResources()
        {
            try
            {
                // Carregar ícone embarcado
                try
                {
                    var assembly = System.Reflection.Assembly.GetExecutingAssembly();
                    using (var iconStream = assembly.GetManifestResourceStream("RFLauncher.icone.ico"))
                    {
                        if (iconStream != null)
                        {
                            this.Icon = new Icon(iconStream);
                        }
                    }
                }
                catch (Exception)
                {
                    // Fallback final
                    string iconPath = Path.Combine(resourcePath, "icone.ico");
                    if (File.Exists(iconPath))
                    {
                        this.Icon = new Icon(iconPath);
                    }
                }

                // Background
                string bgPath = Path.Combine(resourcePath, "background.png");
                if (File.Exists(bgPath))
                {
                    // The background is stretched to the window by the BackgroundImageLayout set
                    // in InitializeComponent.
                    this.BackgroundImage = Image.FromFile(bgPath);
                }

                // Logo
                string logoPath = Path.Combine(resourcePath, "icon-rfonline.png");
                if (File.Exists(logoPath))
                {
                    picBoxLogo.Image = Image.FromFile(logoPath);
                }

                // Ícone de login
                string loginIconPath = Path.Combine(resourcePath, "icon-login.png");
                if (File.Exists(loginIconPath))
                {
                    picBoxLogin.Image = Image.FromFile(loginIconPath);
                }

                // Ícone Discord
                string discordPath = Path.Combine(resourcePath, "icon-discord.png");
                if (File.Exists(discordPath))
                {
                    picBoxDiscord.Image = Image.FromFile(discordPath);
                }

                // Ícone Account
                string accountPath = Path.Combine(resourcePath, "icon-account.png");
                if (File.Exists(accountPath))
                {
                    picBoxAccount.Image = Image.FromFile(accountPath);
                }

                // Ícone Web
                string webPath = Path.Combine(resourcePath, "icon-web.png");
                if (File.Exists(webPath))
                {
                    picBoxWeb.Image = Image.FromFile(webPath);
                }

                // Ícone Settings
                string settingsPath = Path.Combine(resourcePath, "icon-setting.png");
                if (File.Exists(settingsPath))
                {
                    picBoxSettings.Image = Image.FromFile(settingsPath);
                }

                // Ícone Close
                string closePath = Path.Combine(resourcePath, "icon-closed.png");
                if (File.Exists(closePath))
                {
                    picBoxClose.Image = Image.FromFile(closePath);
                }

                // Configurar efeito hover para o ícone de fechar
                SetupCloseButtonHoverEffect();
                
                // Configurar efeito hover e clique para o ícone de login
                SetupLoginButtonHoverEffect();
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Erro ao carregar recursos: {ex.Message}\nCaminho: {resourcePath}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Loads a separate normal image instead of reusing picBoxClose.Image. The swap is wired
        /// only when both files exist; if one is missing, the icon keeps the image LoadResources
        /// gave it.
        /// </summary>
        private void SetupCloseButtonHoverEffect()
        {
            try
            {
                string normalPath = Path.Combine(resourcePath, "icon-closed.png");
                string hoverPath = Path.Combine(resourcePath, "icon-closed-react.png");
                
                Image normalImage = null;
                Image hoverImage = null;
                
                if (File.Exists(normalPath))
                {
                    normalImage = Image.FromFile(normalPath);
                }
                
                if (File.Exists(hoverPath))
                {
                    hoverImage = Image.FromFile(hoverPath);
                }
                
                if (normalImage != null && hoverImage != null)
                {
                    picBoxClose.MouseEnter += (sender, e) =>
                    {
                        picBoxClose.Image = hoverImage;
                    };
                    
                    picBoxClose.MouseLeave += (sender, e) =>
                    {
                        picBoxClose.Image = normalImage;
                    };
                }
            }
            catch (Exception)
            {
                // Se falhar, não faz nada - mantém a imagem normal
            }
        }

        /// <summary>
        /// Same pattern for the login icon. The image swap here does not compete with the scaling
        /// effect, which is applied only to the four side icons.
        /// </summary>
        private void SetupLoginButtonHoverEffect()
        {
            try
            {
                string normalPath = Path.Combine(resourcePath, "icon-login.png");
                string hoverPath = Path.Combine(resourcePath, "icon-login-action.png");
                
                Image normalImage = null;
                Image hoverImage = null;
                
                if (File.Exists(normalPath))
                {
                    normalImage = Image.FromFile(normalPath);
                }
                
                if (File.Exists(hoverPath))
                {
                    hoverImage = Image.FromFile(hoverPath);
                }
                
                if (normalImage != null && hoverImage != null)
                {
                    picBoxLogin.MouseEnter += (sender, e) =>
                    {
                        picBoxLogin.Image = hoverImage;
                    };
                    
                    picBoxLogin.MouseLeave += (sender, e) =>
                    {
                        picBoxLogin.Image = normalImage;
                    };
                }
            }
            catch (Exception)
            {
                // Se falhar, não faz nada - mantém a imagem normal
            }
        }

        /// <summary>
        /// Final step of a login. It re-reads both boxes and rejects empty or whitespace-only
        /// values with a message and focus on the offending box. It then creates an RF object with
        /// the credentials and runs its Run method on a new thread, so the click handler returns at
        /// once. That thread is a foreground thread by default, so it keeps the process alive until
        /// Run returns, even after this window closes.
        /// </summary>
        private void btnStartGame_Click(object sender, EventArgs e)
        {
            
            // Obter valores reais (ignorando placeholders)
            string username = GetTextBoxValue(txtboxUsername);
            string password = GetTextBoxValue(txtboxPassword);
            
            if(string.IsNullOrWhiteSpace(username))
            {
                MessageBox.Show("Por favor, insira seu nome de usuário.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtboxUsername.Focus();
                return;
            }
            
            if(string.IsNullOrWhiteSpace(password))
            {
                MessageBox.Show("Por favor, insira sua senha.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtboxPassword.Focus();
                return;
            }
            
            RF RFlauncher = new RF();
            RFlauncher.Username = username;
            RFlauncher.Password = password;
            Thread LauncherWorker = new Thread(RFlauncher.Run);
            LauncherWorker.Start();

        }

        /// <summary>
        /// Works as a toggle: a visible settings window is closed. Otherwise, an open account
        /// manager is closed first and then settings is shown.
        /// </summary>
        private void btnSettings_Click(object sender, EventArgs e)
        {
            if (settingsForm != null && settingsForm.Visible)
            {
                settingsForm.Close();
                settingsForm = null;
            }
            else
            {
                // Fechar gerenciador se estiver aberto
                if (accountManagerForm != null && accountManagerForm.Visible)
                {
                    accountManagerForm.Close();
                    accountManagerForm = null;
                }
                
                OpenSettingsWithFade();
            }
        }
        
        /// <summary>
        /// Reuses an existing settings window that is not disposed; otherwise it creates one whose
        /// FormClosed handler clears the field.
        /// </summary>
        private void OpenSettingsWithFade()
        {
            if (settingsForm == null || settingsForm.IsDisposed)
            {
                settingsForm = new frmSettings();
                settingsForm.FormClosed += (s, args) => { settingsForm = null; };
            }
            

            // Posicionar ao lado do painel de configurações (à direita)
            var panelPosition = panel2.PointToScreen(Point.Empty);
            
            // Places the window's top-left corner 5 px right of panel2's right edge, level with
            // its top, in screen coordinates. With panel2 being 381 px wide, that is panel2's
            // screen X plus 386.
            int x = panelPosition.X + panel2.Width + 5;
            int y = panelPosition.Y;
            
            settingsForm.StartPosition = FormStartPosition.Manual;
            settingsForm.Location = new Point(x, y);
            
            // Fade-in elegante (não usar ShowDialog)
            FadeInForm(settingsForm);
        }

        /// <summary>
        /// Opens the invite link through the shell, which passes the URL to the default handler;
        /// UseShellExecute must be true for a URL to open this way. Any failure is shown in an
        /// error box.
        /// </summary>
        private void picBoxDiscord_Click(object sender, EventArgs e)
        {
            try
            {
                string discordLink = "https://discord.gg/example-invite";
                
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
                {
                    FileName = discordLink,
                    UseShellExecute = true
                });
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Erro ao abrir Discord: {ex.Message}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same toggle as btnSettings_Click, for the account manager. An open manager is closed,
        /// and the method returns without opening another.
        /// </summary>
        private void picBoxAccount_Click(object sender, EventArgs e)
        {
            try
            {
                // Se gerenciador já está aberto, fechar
                if (accountManagerForm != null && accountManagerForm.Visible)
                {
                    accountManagerForm.Close();
                    accountManagerForm = null;
                    return;
                }
                
                // Fechar configurações se estiver aberto
                if (settingsForm != null && settingsForm.Visible)
                {
                    settingsForm.Close();
                    settingsForm = null;
                }
                
                OpenAccountManagerWithFade();
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Erro ao abrir gerenciador de contas: {ex.Message}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        /// <summary>
        /// Always builds a fresh manager window. The AccountSelected callback copies the chosen
        /// account into the boxes, username first so any autocomplete fill is overwritten by the
        /// chosen password. It then ticks Save and closes the manager.
        /// </summary>
        private void OpenAccountManagerWithFade()
        {
            accountManagerForm = new frmAccountManager();
            accountManagerForm.FormClosed += (s, args) => accountManagerForm = null;
            

            // Posicionar ao lado do painel de configurações (à direita)
            var panelPosition = panel2.PointToScreen(Point.Empty);
            
            int x = panelPosition.X + panel2.Width + 5;
            int y = panelPosition.Y;
            
            accountManagerForm.StartPosition = FormStartPosition.Manual;
            accountManagerForm.Location = new Point(x, y);
            
            // Configurar callback de seleção
            accountManagerForm.AccountSelected += (selectedAccount) =>
            {
                txtboxUsername.Text = selectedAccount.Username;
                txtboxUsername.ForeColor = Color.White;
                txtboxPassword.Text = selectedAccount.Password;
                txtboxPassword.ForeColor = Color.White;
                txtboxPassword.PasswordChar = '●'; // Aplicar máscara
                chkSaveLogin.Checked = true;
                
                // Fechar o gerenciador
                accountManagerForm.Close();
                accountManagerForm = null;
            };
            
            // Fade-in elegante
            FadeInForm(accountManagerForm);
        }

        /// <summary>
        /// Same shell launch as the invite link, pointed at the website URL.
        /// </summary>
        private void picBoxWeb_Click(object sender, EventArgs e)
        {
            try
            {
                string websiteLink = "https://www.game-portal.example/";
                
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
                {
                    FileName = websiteLink,
                    UseShellExecute = true
                });
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Erro ao abrir website: {ex.Message}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Closing the main window runs OnFormClosed, which stops the countdown timer. A game
        /// thread started earlier keeps running on its own.
        /// </summary>
        private void picBoxClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Clicking empty panel space clears focus, so a text box left empty gets its placeholder
        /// back through its Leave handler.
        /// </summary>
        private void panelLogin_Click(object sender, EventArgs e)
        {
            ActiveControl = null;
        }

        /// <summary>
        /// Same focus clearing as panelLogin_Click, for clicks on the form surface.
        /// </summary>
        private void frmMain_Click(object sender, EventArgs e)
        {
            ActiveControl = null;
        }

        private void txtboxPassword_TextChanged(object sender, EventArgs e)
        {
        }

        private void panelLogin_Paint(object sender, PaintEventArgs e)
        {
            // Painel de login sem efeitos especiais
        }

        /// <summary>
        /// Login icon handler: both fields must be non-empty. With Save ticked, the pair is passed
        /// to AddOrUpdateAccount first; a save error is shown, but the login still goes on.
        /// btnStartGame_Click then validates again and starts the game.
        /// </summary>
        private void picBoxLogin_Click(object sender, EventArgs e)
        {
            // Obter valores reais (ignorando placeholders)
            string username = GetTextBoxValue(txtboxUsername);
            string password = GetTextBoxValue(txtboxPassword);
            
            if (string.IsNullOrEmpty(username) || string.IsNullOrEmpty(password))
            {
                MessageBox.Show("Por favor, preencha o usuário e senha.", "Campos obrigatórios", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (chkSaveLogin.Checked)
            {
                try
                {
                    accountManager.AddOrUpdateAccount(username, password);
                    // Manter o checkbox marcado após salvar
                    chkSaveLogin.Checked = true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show($"Erro ao salvar conta: {ex.Message}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            
            // Executar login como se clicasse no botão de login
            btnStartGame_Click(sender, e);
        }

        /// <summary>
        /// Called from the constructor once accountManager exists; hooks the username box's
        /// TextChanged and KeyDown handlers.
        /// </summary>
        private void SetupAutoComplete()
        {
            txtboxUsername.TextChanged += TxtboxUsername_TextChanged;
            txtboxUsername.KeyDown += TxtboxUsername_KeyDown;
        }

        /// <summary>
        /// Autocomplete. Placeholder text is ignored. For text under two characters, a white
        /// password, whether filled or typed, goes back to the placeholder and Save is unticked.
        /// From two characters on, it takes the first saved account whose name starts with the
        /// typed text, ignoring case, and is strictly longer. For example, typing "ab" with "abc"
        /// saved fills abc's password and ticks Save, while typing the full "abc" finds no match
        /// and leaves the password unchanged.
        /// </summary>
        private void TxtboxUsername_TextChanged(object sender, EventArgs e)
        {
            // Ignorar se for placeholder
            if (txtboxUsername.Text == "👤 Username") return;
            
            // Simplificar: apenas verificar se deve limpar ou preencher
            if (txtboxUsername.Text.Length < 2)
            {
                // Campo vazio ou muito curto - limpar senha se ela foi preenchida automaticamente
                if (txtboxPassword.Text != "🔒 Password" && txtboxPassword.ForeColor == Color.White)
                {
                    txtboxPassword.Text = "🔒 Password";
                    txtboxPassword.ForeColor = Color.FromArgb(150, 150, 150);
                    txtboxPassword.PasswordChar = '\0';
                    chkSaveLogin.Checked = false;
                }
                return;
            }

            // LoadAccounts runs on every qualifying text change, including changes made in code,
            // such as restoring the current or selected account.
            var allAccounts = accountManager.LoadAccounts();
            var matchingAccount = allAccounts.FirstOrDefault(a => 
                a.Username.ToLower().StartsWith(txtboxUsername.Text.ToLower()) && 
                a.Username.Length > txtboxUsername.Text.Length);

            if (matchingAccount != null)
            {
                txtboxPassword.Text = matchingAccount.Password;
                txtboxPassword.ForeColor = Color.White;
                txtboxPassword.PasswordChar = '●'; // Aplicar máscara
                chkSaveLogin.Checked = true;
            }
        }

        /// <summary>
        /// Tab or Enter moves focus to the password box 50 ms later through a one-shot timer, so
        /// the move happens after the box has finished handling the key. The key itself is not
        /// suppressed.
        /// </summary>
        private void TxtboxUsername_KeyDown(object sender, KeyEventArgs e)
        {
            // Tab ou Enter no username vai para password
            if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Return)
            {
                // Usar Timer para garantir que o foco mude após o processamento do evento
                System.Windows.Forms.Timer focusTimer = new System.Windows.Forms.Timer();
                focusTimer.Interval = 50;
                focusTimer.Tick += (s, args) =>
                {
                    txtboxPassword.Focus();
                    focusTimer.Stop();
                    focusTimer.Dispose();
                };
                focusTimer.Start();
            }
        }

        /// <summary>
        /// Wires the paint handlers for both panels and starts the countdown timer. panel1 uses the
        /// simpler painter, which draws no shadow or border.
        /// </summary>
        private void SetupColoredBorder()
        {
            // Colorir bordas com transparência nos painéis
            panel1.Paint += Panel1_Paint_Simple; // Usando versão simplificada sem sombra
            panel2.Paint += Panel2_Paint;
            
            // Timer para countdown em tempo real
            countdownTimer = new System.Windows.Forms.Timer();
            // One-second ticks are enough, since the countdown only shows whole days or whole
            // hours.
            countdownTimer.Interval = 1000; // Atualizar a cada segundo
            countdownTimer.Tick += CountdownTimer_Tick;
            countdownTimer.Start();
        }
        
        /// <summary>
        /// Black at alpha 80 of 255 gives panel2 a darkened, see-through backdrop. It replaces the
        /// colour set in InitializeComponent.
        /// </summary>
        private void SetupPanelsTransparency()
        {
            // Painel esquerdo - com melhor visibilidade
            panel2.BackColor = Color.FromArgb(80, 0, 0, 0);
        }
        
        /// <summary>
        /// Only invalidates panel1; its paint handler recomputes the remaining time from
        /// DateTime.Now on every repaint.
        /// </summary>
        private void CountdownTimer_Tick(object sender, EventArgs e)
        {
            panel1.Invalidate(); // Redesenhar apenas o painel direito
        }

        /// <summary>
        /// Draws three layers in panel2's client area: a shadow offset 3 px, a lighter fill offset
        /// 2 px, and a faint white 1 px border. The border rectangle uses Width−1 and Height−1 so
        /// its right and bottom lines fall on the last pixel column and row; for the 381×258 panel
        /// it spans (0,0) to (380,257).
        /// </summary>
        private void Panel2_Paint(object sender, PaintEventArgs e)
        {
            Panel panel = sender as Panel;
            if (panel != null)
            {
                Graphics g = e.Graphics;
                g.SmoothingMode = SmoothingMode.AntiAlias;
                
                // Sombra
                using (SolidBrush shadowBrush = new SolidBrush(Color.FromArgb(60, 0, 0, 0)))
                {
                    Rectangle shadowRect = new Rectangle(3, 3, panel.Width - 3, panel.Height - 3);
                    g.FillRectangle(shadowBrush, shadowRect);
                }
                
                // Fundo
                using (SolidBrush bgBrush = new SolidBrush(Color.FromArgb(30, 0, 0, 0)))
                {
                    Rectangle bgRect = new Rectangle(2, 2, panel.Width - 2, panel.Height - 2);
                    g.FillRectangle(bgBrush, bgRect);
                }
                
                // Borda
                using (Pen borderPen = new Pen(Color.FromArgb(40, 255, 255, 255), 1))
                {
                    Rectangle borderRect = new Rectangle(0, 0, panel.Width - 1, panel.Height - 1);
                    g.DrawRectangle(borderPen, borderRect);
                }
            }
        }

        /// <summary>
        /// Same three layers as Panel2_Paint, plus the countdown. It differs from
        /// Panel1_Paint_Simple only in those layers and in the text offsets of the hours and event
        /// branches.
        /// </summary>
        private void Panel1_Paint(object sender, PaintEventArgs e)
        {
            Panel panel = sender as Panel;
            if (panel != null)
            {
                Graphics g = e.Graphics;
                g.SmoothingMode = SmoothingMode.AntiAlias;
                
                // Sombra
                using (SolidBrush shadowBrush = new SolidBrush(Color.FromArgb(60, 0, 0, 0)))
                {
                    Rectangle shadowRect = new Rectangle(3, 3, panel.Width - 3, panel.Height - 3);
                    g.FillRectangle(shadowBrush, shadowRect);
                }
                
                // Fundo
                using (SolidBrush bgBrush = new SolidBrush(Color.FromArgb(30, 0, 0, 0)))
                {
                    Rectangle bgRect = new Rectangle(2, 2, panel.Width - 2, panel.Height - 2);
                    g.FillRectangle(bgBrush, bgRect);
                }
                
                // Borda
                using (Pen borderPen = new Pen(Color.FromArgb(40, 255, 255, 255), 1))
                {
                    Rectangle borderRect = new Rectangle(0, 0, panel.Width - 1, panel.Height - 1);
                    g.DrawRectangle(borderPen, borderRect);
                }

                // Countdown numérico
                TimeSpan timeLeft = targetDate - DateTime.Now;
                // Floor drops partial days, so 2.7 days shows 2. After the target, TotalDays is
                // negative, floor gives a negative number, and the last branch is taken.
                int daysLeft = (int)Math.Floor(timeLeft.TotalDays);
                
                // More than one whole day shows days. Exactly one whole day, or under a day with
                // time still left, shows hours rounded up. For example, 1.5 days gives daysLeft 1
                // and ceil(36) = 36 HOURS LEFT, and 12 minutes gives daysLeft 0, TotalHours 0.2
                // and 1 HOUR LEFT. With zero or less remaining, the event text is shown.
                if (daysLeft > 1)
                {
                    // Layout otimizado para maior tamanho
                    using (Font countFont = new Font("Arial Black", 55, FontStyle.Bold))
                    using (Font labelFont = new Font("Segoe UI", 14, FontStyle.Bold))
                    using (Brush numberBrush = new SolidBrush(Color.FromArgb(255, 255, 255)))
                    using (Brush labelBrush = new SolidBrush(Color.White))
                    {
                        string countText = daysLeft.ToString();
                        string labelText = "DAYS LEFT";
                        
                        SizeF countSize = g.MeasureString(countText, countFont);
                        SizeF labelSize = g.MeasureString(labelText, labelFont);
                        
                        // Posição base com movimento para direita e abaixo - centralizado verticalmente sem espaço entre textos
                        float totalHeight = countSize.Height + labelSize.Height + 2; // Mínimo de espaço entre textos
                        // Stacks the number and label as one block, centres it vertically, then
                        // moves it 15 px down. For example, with the 159 px panel and text heights
                        // of 80 and 25, totalHeight is 107 and baseY is 26 + 15 = 41.
                        float baseY = (panel.Height - totalHeight) / 2 + 15; // Centralização vertical + 15 pixels para baixo
                        
                        // Dias (sem texto cinza)
                        float countX = (panel.Width - countSize.Width) / 2 + 18;
                        float countY = baseY; // Aplicar movimento para baixo à centralização
                        
                        // "DAYS LEFT" (logo abaixo dos dias, sem espaço)
                        float labelX = (panel.Width - labelSize.Width) / 2 + 18;
                        float labelY = baseY + countSize.Height + 2; // Mínimo espaçamento
                        
                        // Desenhar textos
                        g.DrawString(countText, countFont, numberBrush, countX, countY);
                        
                        g.DrawString(labelText, labelFont, labelBrush, labelX, labelY);
                    }
                }
                else if (daysLeft == 1 || (daysLeft == 0 && timeLeft.TotalHours > 0))
                {
                    // Mostrar horas restantes
                    int hoursLeft = (int)Math.Ceiling(timeLeft.TotalHours);
                    
                    // Layout otimizado para maior tamanho
                    using (Font countFont = new Font("Arial Black", 55, FontStyle.Bold))
                    using (Font labelFont = new Font("Segoe UI", 14, FontStyle.Bold))
                    using (Brush numberBrush = new SolidBrush(Color.FromArgb(231, 76, 60))) // Vermelho para urgência
                    using (Brush labelBrush = new SolidBrush(Color.White))
                    {
                        // Ceiling rounds any part of an hour up, so 0.2 hours shows 1 with the
                        // singular label.
                        string countText = hoursLeft.ToString();
                        string labelText = hoursLeft == 1 ? "HOUR LEFT" : "HOURS LEFT";
                        
                        SizeF countSize = g.MeasureString(countText, countFont);
                        SizeF labelSize = g.MeasureString(labelText, labelFont);
                        
                        // Posição centralizada verticalmente sem espaço entre textos
                        float totalHeight = countSize.Height + labelSize.Height + 5; // Mínimo de espaço entre textos
                        float baseY = (panel.Height - totalHeight) / 2;
                        
                        // Horas (sem texto cinza)
                        float countX = (panel.Width - countSize.Width) / 2;
                        float countY = baseY + 3; // Movimento para baixo à centralização
                        
                        // "HOURS LEFT" (logo abaixo das horas, sem espaço)
                        float labelX = (panel.Width - labelSize.Width) / 2;
                        float labelY = baseY + countSize.Height + 5; // Mínimo espaçamento
                        
                        // Desenhar textos
                        g.DrawString(countText, countFont, numberBrush, countX, countY);
                        
                        g.DrawString(labelText, labelFont, labelBrush, labelX, labelY);
                    }
                }
                else
                {
                    // Evento já começou - Layout para texto maior
                    using (Font eventFont = new Font("Segoe UI", 16, FontStyle.Bold))
                    using (Brush eventBrush = new SolidBrush(Color.FromArgb(46, 204, 113)))
                    {
                        string eventText = "EVENT STARTED!";
                        SizeF eventSize = g.MeasureString(eventText, eventFont);
                        
                        // Deslocado para a direita do centro
                        float eventX = (panel.Width - eventSize.Width) / 2 + 18;
                        // Event text sits 18 px right and 15 px below the exact centre, matching
                        // the offset of the days text.
                        float eventY = (panel.Height - eventSize.Height) / 2 + 15; // Movimento para baixo
                        
                        // Desenhar texto principal
                        g.DrawString(eventText, eventFont, eventBrush, eventX, eventY);
                    }
                }
            }
        }
        
        /// <summary>
        /// The painter SetupColoredBorder attaches to panel1. It uses no smoothing, shadow or
        /// border and draws only the countdown, with the same branch rules as Panel1_Paint. Days
        /// text is shifted 18 px right and 15 px down, hours text is exactly centred, and event
        /// text is shifted 15 px right and centred vertically.
        /// </summary>
        private void Panel1_Paint_Simple(object sender, PaintEventArgs e)
        {
            Panel panel = sender as Panel;
            if (panel != null)
            {
                Graphics g = e.Graphics;
                // Sem anti-aliasing para performance (sem sombra/borda)

                // Countdown numérico
                TimeSpan timeLeft = targetDate - DateTime.Now;
                // With exactly two days left, daysLeft is 2 and days are shown. One second later
                // it is 1, and the display switches to ceil(47.9997) = 48 hours.
                int daysLeft = (int)Math.Floor(timeLeft.TotalDays);
                
                if (daysLeft > 1)
                {
                    // Layout otimizado para maior tamanho
                    using (Font countFont = new Font("Arial Black", 55, FontStyle.Bold))
                    using (Font labelFont = new Font("Segoe UI", 14, FontStyle.Bold))
                    using (Brush numberBrush = new SolidBrush(Color.FromArgb(255, 255, 255)))
                    using (Brush labelBrush = new SolidBrush(Color.White))
                    {
                        string countText = daysLeft.ToString();
                        string labelText = "DAYS LEFT";
                        
                        SizeF countSize = g.MeasureString(countText, countFont);
                        SizeF labelSize = g.MeasureString(labelText, labelFont);
                        
                        // Posição base com movimento para direita e abaixo - centralizado verticalmente sem espaço entre textos
                        float totalHeight = countSize.Height + labelSize.Height + 2; // Mínimo de espaço entre textos
                        float baseY = (panel.Height - totalHeight) / 2 + 15; // Centralização vertical + 15 pixels para baixo
                        
                        // Dias (sem texto cinza)
                        float countX = (panel.Width - countSize.Width) / 2 + 18;
                        float countY = baseY; // Aplicar movimento para baixo à centralização
                        
                        // "DAYS LEFT" (logo abaixo dos dias, sem espaço)
                        float labelX = (panel.Width - labelSize.Width) / 2 + 18;
                        float labelY = baseY + countSize.Height + 2; // Mínimo espaçamento
                        
                        // Desenhar textos
                        g.DrawString(countText, countFont, numberBrush, countX, countY);
                        
                        g.DrawString(labelText, labelFont, labelBrush, labelX, labelY);
                    }
                }
                else if (daysLeft == 1 || (daysLeft == 0 && timeLeft.TotalHours > 0))
                {
                    // Mostrar horas restantes
                    int hoursLeft = (int)Math.Ceiling(timeLeft.TotalHours);
                    
                    // Layout otimizado para maior tamanho
                    using (Font countFont = new Font("Arial Black", 55, FontStyle.Bold))
                    using (Font labelFont = new Font("Segoe UI", 14, FontStyle.Bold))
                    using (Brush numberBrush = new SolidBrush(Color.FromArgb(231, 76, 60))) // Vermelho para urgência
                    using (Brush labelBrush = new SolidBrush(Color.White))
                    {
                        // Across the hours branch, the count runs from 48 down to 1. A value of 1
                        // selects the singular label.
                        string countText = hoursLeft.ToString();
                        string labelText = hoursLeft == 1 ? "HOUR LEFT" : "HOURS LEFT";
                        
                        SizeF countSize = g.MeasureString(countText, countFont);
                        SizeF labelSize = g.MeasureString(labelText, labelFont);
                        
                        // Posição centralizada verticalmente sem espaço entre textos
                        float totalHeight = countSize.Height + labelSize.Height + 5; // Mínimo de espaço entre textos
                        // Centred vertically without the 15 px offset used for days, so the text
                        // moves when the display switches from days to hours.
                        float baseY = (panel.Height - totalHeight) / 2;
                        
                        // Horas (sem movimento lateral)
                        float countX = (panel.Width - countSize.Width) / 2;
                        float countY = baseY;
                        
                        // "HOURS LEFT" (logo abaixo das horas, sem espaço)
                        float labelX = (panel.Width - labelSize.Width) / 2;
                        float labelY = baseY + countSize.Height + 5; // Mínimo espaçamento
                        
                        // Desenhar textos
                        g.DrawString(countText, countFont, numberBrush, countX, countY);
                        
                        g.DrawString(labelText, labelFont, labelBrush, labelX, labelY);
                    }
                }
                else
                {
                    // Evento já começou - Layout para texto maior
                    using (Font eventFont = new Font("Segoe UI", 16, FontStyle.Bold))
                    using (Brush eventBrush = new SolidBrush(Color.FromArgb(46, 204, 113)))
                    {
                        string eventText = "EVENT STARTED!";
                        SizeF eventSize = g.MeasureString(eventText, eventFont);
                        
                        // 15 pixels à direita do centro
                        float eventX = (panel.Width - eventSize.Width) / 2 + 15;
                        float eventY = (panel.Height - eventSize.Height) / 2; // Centralização
                        
                        // Desenhar texto principal
                        g.DrawString(eventText, eventFont, eventBrush, eventX, eventY);
                    }
                }
            }
        }
        
        /// <summary>
        /// Stops and disposes the countdown timer before base handling, so no tick invalidates
        /// panel1 after the window closes. The null check covers a close before
        /// CompleteInitialization has created the timer.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (countdownTimer != null)
            {
                countdownTimer.Stop();
                countdownTimer.Dispose();
            }
            base.OnFormClosed(e);
        }
        

        /// <summary>
        /// Shows the child window modelessly, so both windows stay usable and the child can be
        /// dragged. Its opacity then rises by 0.05 every 16 ms until it reaches 0.85, about 17
        /// ticks, leaving it slightly see-through.
        /// </summary>
        private void FadeInForm(Form form)
        {
            form.Opacity = 0; // Inicia transparente
            
            // Mostrar form normalmente SEM ShowDialog (permite arrastar)
            form.Show();
            form.BringToFront();

            var fadeTimer = new System.Windows.Forms.Timer();
            fadeTimer.Interval = 16; // ~60fps
            
            fadeTimer.Tick += (s, args) =>
            {
                if (form.Opacity < 0.85) // Opacidade final maior, parecendo mais sólida
                {
                    form.Opacity += 0.05; // Mais rápido
                }
                else
                {
                    // Pins opacity at 0.85 even if the last step went past it, then releases the
                    // timer.
                    form.Opacity = 0.85;
                    fadeTimer.Stop();
                    fadeTimer.Dispose();
                }
            };
            
            fadeTimer.Start();
        }

        /// <summary>
        /// Releases the designer components container when disposing, then hands off to the base
        /// form.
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
        /// Designer layout: a 980×680 borderless window centred on screen. panelLogin (956×656)
        /// sits at 12,12 and holds panel2 at the top left and panel1 at the bottom right. The four
        /// side icons are stacked in panelTopIcons near the right edge, with picBoxClose above
        /// them. Layout is suspended while controls are built and resumed at the end. The title set
        /// here is replaced in frmMain_Load.
        /// </summary>
        private void InitializeComponent()
        {
            panelLogin = new Panel();
            panel2 = new Panel();
            picBoxLogo = new PictureBox();
            txtboxUsername = new TextBox();
            picBoxLogin = new PictureBox();
            txtboxPassword = new TextBox();
            chkSaveLogin = new CheckBox();
            panel1 = new Panel();
            picBoxDiscord = new PictureBox();
            picBoxAccount = new PictureBox();
            picBoxWeb = new PictureBox();
            picBoxSettings = new PictureBox();
            panelTopIcons = new Panel();
            picBoxClose = new PictureBox();
            panelLogin.SuspendLayout();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picBoxLogo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picBoxLogin).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picBoxDiscord).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picBoxAccount).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picBoxWeb).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picBoxSettings).BeginInit();
            panelTopIcons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picBoxClose).BeginInit();
            this.SuspendLayout();
            // 
            // panelLogin
            // 
            panelLogin.BackColor = Color.FromArgb(20, 20, 30, 40);
            panelLogin.BorderStyle = BorderStyle.Fixed3D;
            panelLogin.Controls.Add(panel2);
            panelLogin.Controls.Add(panel1);
            panelLogin.Location = new Point(12, 12);
            panelLogin.Name = "panelLogin";
            panelLogin.Size = new Size(956, 656);
            panelLogin.TabIndex = 0;
            panelLogin.Click += panelLogin_Click;
            panelLogin.Paint += panelLogin_Paint;
            // 
            // panel2
            // 
            panel2.BackColor = Color.FromArgb(20, 20, 30, 40);
            panel2.Controls.Add(picBoxLogo);
            panel2.Controls.Add(txtboxUsername);
            panel2.Controls.Add(picBoxLogin);
            panel2.Controls.Add(txtboxPassword);
            panel2.Controls.Add(chkSaveLogin);
            panel2.Location = new Point(53, 36);
            panel2.Margin = new Padding(1);
            panel2.Name = "panel2";
            panel2.Size = new Size(381, 258);
            panel2.TabIndex = 7;
            // 
            // picBoxLogo
            // 
            picBoxLogo.BackColor = Color.Transparent;
            picBoxLogo.Location = new Point(44, 20);
            picBoxLogo.Name = "picBoxLogo";
            picBoxLogo.Size = new Size(266, 83);
            picBoxLogo.SizeMode = PictureBoxSizeMode.Zoom;
            picBoxLogo.TabIndex = 0;
            picBoxLogo.TabStop = false;
            // 
            // txtboxUsername
            // 
            txtboxUsername.BackColor = Color.FromArgb(35, 35, 45);
            txtboxUsername.BorderStyle = BorderStyle.None;
            txtboxUsername.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtboxUsername.ForeColor = Color.White;
            txtboxUsername.Location = new Point(77, 109);
            txtboxUsername.Multiline = true;
            txtboxUsername.Name = "txtboxUsername";
            txtboxUsername.Size = new Size(220, 30);
            txtboxUsername.TabIndex = 1;
            txtboxUsername.TextChanged += TxtboxUsername_TextChanged;
            // 
            // picBoxLogin
            // 
            picBoxLogin.BackColor = Color.Transparent;
            picBoxLogin.Location = new Point(77, 184);
            picBoxLogin.Name = "picBoxLogin";
            picBoxLogin.Size = new Size(95, 74);
            picBoxLogin.SizeMode = PictureBoxSizeMode.StretchImage;
            picBoxLogin.TabIndex = 4;
            picBoxLogin.TabStop = false;
            picBoxLogin.Click += picBoxLogin_Click;
            // 
            // txtboxPassword
            // 
            txtboxPassword.BackColor = Color.FromArgb(35, 35, 45);
            txtboxPassword.BorderStyle = BorderStyle.None;
            txtboxPassword.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtboxPassword.ForeColor = Color.White;
            txtboxPassword.Location = new Point(77, 145);
            txtboxPassword.Multiline = false;
            txtboxPassword.Name = "txtboxPassword";
            txtboxPassword.Size = new Size(220, 30);
            txtboxPassword.TabIndex = 2;
            txtboxPassword.TextChanged += txtboxPassword_TextChanged;
            // 
            // chkSaveLogin
            // 
            chkSaveLogin.AutoSize = true;
            chkSaveLogin.BackColor = Color.Transparent;
            chkSaveLogin.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            chkSaveLogin.ForeColor = Color.White;
            chkSaveLogin.Location = new Point(247, 181);
            chkSaveLogin.Name = "chkSaveLogin";
            chkSaveLogin.Size = new Size(50, 19);
            chkSaveLogin.TabIndex = 5;
            chkSaveLogin.Text = "Save";
            chkSaveLogin.UseVisualStyleBackColor = false;
            // 
            // panel1
            // 
            panel1.BackColor = Color.FromArgb(20, 20, 30, 40);
            panel1.Location = new Point(765, 483);
            panel1.Margin = new Padding(1);
            panel1.Name = "panel1";
            panel1.Size = new Size(176, 159);
            panel1.TabIndex = 6;
            // 
            // picBoxDiscord
            // 
            picBoxDiscord.BackColor = Color.Transparent;
            picBoxDiscord.Cursor = Cursors.Hand;
            picBoxDiscord.Location = new Point(28, 197);
            picBoxDiscord.Name = "picBoxDiscord";
            picBoxDiscord.Size = new Size(30, 30);
            picBoxDiscord.SizeMode = PictureBoxSizeMode.StretchImage;
            picBoxDiscord.TabIndex = 2;
            picBoxDiscord.TabStop = false;
            picBoxDiscord.Click += picBoxDiscord_Click;
            // 
            // picBoxAccount
            // 
            picBoxAccount.BackColor = Color.Transparent;
            picBoxAccount.Cursor = Cursors.Hand;
            picBoxAccount.Location = new Point(28, 250);
            picBoxAccount.Name = "picBoxAccount";
            picBoxAccount.Size = new Size(30, 30);
            picBoxAccount.SizeMode = PictureBoxSizeMode.StretchImage;
            picBoxAccount.TabIndex = 1;
            picBoxAccount.TabStop = false;
            picBoxAccount.Click += picBoxAccount_Click;
            // 
            // picBoxWeb
            // 
            picBoxWeb.BackColor = Color.Transparent;
            picBoxWeb.Cursor = Cursors.Hand;
            picBoxWeb.Location = new Point(28, 150);
            picBoxWeb.Name = "picBoxWeb";
            picBoxWeb.Size = new Size(30, 30);
            picBoxWeb.SizeMode = PictureBoxSizeMode.StretchImage;
            picBoxWeb.TabIndex = 3;
            picBoxWeb.TabStop = false;
            picBoxWeb.Click += picBoxWeb_Click;
            // 
            // picBoxSettings
            // 
            picBoxSettings.BackColor = Color.Transparent;
            picBoxSettings.Cursor = Cursors.Hand;
            picBoxSettings.Location = new Point(28, 100);
            picBoxSettings.Name = "picBoxSettings";
            picBoxSettings.Size = new Size(30, 30);
            picBoxSettings.SizeMode = PictureBoxSizeMode.StretchImage;
            picBoxSettings.TabIndex = 4;
            picBoxSettings.TabStop = false;
            picBoxSettings.Click += btnSettings_Click;
            // 
            // panelTopIcons
            // 
            panelTopIcons.BackColor = Color.Transparent;
            panelTopIcons.Controls.Add(picBoxSettings);
            panelTopIcons.Controls.Add(picBoxWeb);
            panelTopIcons.Controls.Add(picBoxDiscord);
            panelTopIcons.Controls.Add(picBoxAccount);
            panelTopIcons.Location = new Point(894, 70);
            panelTopIcons.Name = "panelTopIcons";
            panelTopIcons.Size = new Size(61, 344);
            panelTopIcons.TabIndex = 5;
            // 
            // picBoxClose
            // 
            picBoxClose.BackColor = Color.Transparent;
            picBoxClose.Cursor = Cursors.Hand;
            picBoxClose.Location = new Point(933, 30);
            picBoxClose.Name = "picBoxClose";
            picBoxClose.Size = new Size(21, 20);
            picBoxClose.SizeMode = PictureBoxSizeMode.StretchImage;
            picBoxClose.TabIndex = 6;
            picBoxClose.TabStop = false;
            picBoxClose.Click += picBoxClose_Click;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(980, 680);
            this.Controls.Add(picBoxClose);
            this.Controls.Add(panelTopIcons);
            this.Controls.Add(panelLogin);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "\\n";
            this.Load += frmMain_Load;
            this.Click += frmMain_Click;
            panelLogin.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)picBoxLogo).EndInit();
            ((System.ComponentModel.ISupportInitialize)picBoxLogin).EndInit();
            ((System.ComponentModel.ISupportInitialize)picBoxDiscord).EndInit();
            ((System.ComponentModel.ISupportInitialize)picBoxAccount).EndInit();
            ((System.ComponentModel.ISupportInitialize)picBoxWeb).EndInit();
            ((System.ComponentModel.ISupportInitialize)picBoxSettings).EndInit();
            panelTopIcons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)picBoxClose).EndInit();
            this.ResumeLayout(false);
        }
    }
}
