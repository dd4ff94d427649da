/*
 * Shows the saved logins from AccountManager in a borderless, owner-drawn list and lets the user
 * pick or delete one. The constructor builds the controls, restyles them and then fills the list,
 * caching the Account objects both in accounts and in each item's Tag. A pick by double-click, the
 * select image or Enter sets SelectedAccount and raises AccountSelected without closing the form.
 * A removal by the remove image or Delete asks for confirmation, rewrites user.dat through
 * RemoveAccount and reloads the list from the file; Escape and the close image close the form.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;

namespace RFLauncher
{
    /// <summary>
    /// Account Manager form
    /// </summary>
    public class frmAccountManager : Form
    {
        /// <summary>
        /// Built with no path, so it reads and writes user.dat at the default location.
        /// </summary>
        private AccountManager accountManager;
        /// <summary>
        /// Snapshot from the last LoadAccounts; it is replaced, not edited, after a removal.
        /// </summary>
        private List<AccountManager.Account> accounts;
        private Label lblTitle;
        private PictureBox picBoxClose;
        private ListView lstAccounts;
        private ColumnHeader colUsername;
        private Label lblCount;
        /// <summary>
        /// Owns imageList1, which Dispose releases through it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ImageList imageList1;
        private PictureBox picBoxRemove;
        private PictureBox picBoxSelect;
        
        /// <summary>
        /// Get selected account
        /// </summary>
        public AccountManager.Account SelectedAccount { get; private set; }
        
        /// <summary>
        /// Account selected event
        /// </summary>
        public event Action<AccountManager.Account> AccountSelected;
        
        /// <summary>
        /// Constructor
        /// </summary>
        public frmAccountManager()
        {
            // Order matters: InitializeComponent creates the controls that SetupForm restyles, and
            // the image list must hold its image before LoadAccounts adds items that use image 0.
            InitializeComponent();
            accountManager = new AccountManager();
            SetupForm();
            LoadAccounts();
        }
        
        /// <summary>
        /// Setup form appearance
        /// </summary>
        private void SetupForm()
        {
            this.BackColor = Color.FromArgb(15, 15, 25);
            // An opacity of 0.85 makes the whole window, list and buttons included, 15 percent
            // see-through.
            this.Opacity = 0.85;
            this.Text = "Account Manager";
            this.StartPosition = FormStartPosition.CenterParent;
            this.TopMost = true;
            
            // Add form paint event for drop shadow
            this.Paint += frmAccountManager_Paint;
            
            SetupModernFonts();
            
            // Create invisible image for icons - properly sized for DrawItem
            imageList1.ImageSize = new Size(1, 35);
            // Replaces the designer's 1×32 size; in Details view the small image height sets each
            // row to at least 35 pixels, while the 1-pixel width takes almost no room beside the
            // text.
            imageList1.Images.Add(new Bitmap(1, 35)); // Match ImageSize width
            
            lstAccounts.View = View.Details; // Details view for proper column support
            lstAccounts.OwnerDraw = true; // Enable custom drawing
            lstAccounts.SmallImageList = imageList1;
            
            // Setup custom buttons with hover images
            LoadCustomButtons();
            
            // Set cursor for PictureBox buttons
            picBoxSelect.Cursor = Cursors.Hand;
            picBoxRemove.Cursor = Cursors.Hand;
            picBoxClose.Cursor = Cursors.Hand;
        }
        
        /// <summary>
        /// Sets the same faces and sizes the designer gives; the float sizes are points, the unit
        /// that Font's constructor uses by default.
        /// </summary>
        private void SetupModernFonts()
        {
            // Title: Bold Segoe UI 14px
            lblTitle.Font = new Font("Segoe UI", 14f, FontStyle.Bold);
            
            // Account count: Segoe UI 8px
            lblCount.Font = new Font("Segoe UI", 8f, FontStyle.Regular);
        }
        
        /// <summary>
        /// Load custom buttons with hover images
        /// </summary>
        private void LoadCustomButtons()
        {
            // Load select button images
            LoadSelectButtonImages();
            
            // Load remove button images
            LoadRemoveButtonImages();
            
            // Load close button images
            LoadCloseButtonImages();
        }
        
        /// <summary>
        /// Load select button images
        /// </summary>
        private void LoadSelectButtonImages()
        {
            // Both images must exist for the select button to get any picture; if either file is
            // missing, the box stays blank but still takes clicks.
            try
            {
                // Try to load custom button images from resources
                string resourcesPath = Path.Combine(Application.StartupPath, "system", "Launcher", "Resources");
                string normalImagePath = Path.Combine(resourcesPath, "icon-select.png");
                string hoverImagePath = Path.Combine(resourcesPath, "icon-select-action.png");
                
                Image normalImage = null;
                Image hoverImage = null;
                
                // Load normal image
                if (File.Exists(normalImagePath))
                {
                    // Image.FromFile keeps the file open until the Image is disposed, which the
                    // Disposed handler below does.
                    normalImage = Image.FromFile(normalImagePath);
                }
                
                // Load hover image
                if (File.Exists(hoverImagePath))
                {
                    hoverImage = Image.FromFile(hoverImagePath);
                }
                
                // Release both images, and the files that they hold, with the form
                this.Disposed += (sender, e) => { normalImage?.Dispose(); hoverImage?.Dispose(); };
                
                // Set up PictureBox with hover effects
                if (normalImage != null && hoverImage != null)
                {
                    // The hover handlers close over these two Image instances and swap them, never
                    // loading from disk again.
                    picBoxSelect.Image = normalImage;
                    
                    // Add hover events
                    picBoxSelect.MouseEnter += (sender, e) => {
                        picBoxSelect.Image = hoverImage;
                    };
                    picBoxSelect.MouseLeave += (sender, e) => {
                        picBoxSelect.Image = normalImage;
                    };
                }
            }
            catch (Exception)
            {
                // Fail silently - don't break the form if button loading fails
            }
        }
        
        /// <summary>
        /// Load remove button images
        /// </summary>
        private void LoadRemoveButtonImages()
        {
            // Same scheme as the select button: both remove images must exist, else the box stays
            // blank.
            try
            {
                // Try to load custom button images from resources
                string resourcesPath = Path.Combine(Application.StartupPath, "system", "Launcher", "Resources");
                string normalImagePath = Path.Combine(resourcesPath, "icon-remove.png");
                string hoverImagePath = Path.Combine(resourcesPath, "icon-remove-action.png");
                
                Image normalImage = null;
                Image hoverImage = null;
                
                // Load normal image
                if (File.Exists(normalImagePath))
                {
                    normalImage = Image.FromFile(normalImagePath);
                }
                
                // Load hover image
                if (File.Exists(hoverImagePath))
                {
                    hoverImage = Image.FromFile(hoverImagePath);
                }
                
                // Release both images, and the files that they hold, with the form
                this.Disposed += (sender, e) => { normalImage?.Dispose(); hoverImage?.Dispose(); };
                
                // Set up PictureBox with hover effects
                if (normalImage != null && hoverImage != null)
                {
                    picBoxRemove.Image = normalImage;
                    
                    // Add hover events
                    picBoxRemove.MouseEnter += (sender, e) => {
                        picBoxRemove.Image = hoverImage;
                    };
                    picBoxRemove.MouseLeave += (sender, e) => {
                        picBoxRemove.Image = normalImage;
                    };
                }
            }
            catch (Exception)
            {
                // Fail silently - don't break the form if button loading fails
            }
        }
        
        /// <summary>
        /// Load close button images
        /// </summary>
        private void LoadCloseButtonImages()
        {
            // Unlike the other two buttons, the close button needs only its normal picture; the
            // hover swap is wired just when the second file also exists.
            try
            {
                // Try to load custom button images from resources
                string resourcesPath = Path.Combine(Application.StartupPath, "system", "Launcher", "Resources");
                string closeImagePath = Path.Combine(resourcesPath, "icon-closed.png");
                string closeHoverImagePath = Path.Combine(resourcesPath, "icon-closed-react.png");
                
                Image normalImage = null;
                Image hoverImage = null;
                
                // Load normal image
                if (File.Exists(closeImagePath))
                    normalImage = Image.FromFile(closeImagePath);
                
                // Load hover image  
                if (File.Exists(closeHoverImagePath))
                    hoverImage = Image.FromFile(closeHoverImagePath);
                
                // Release both images, and the files that they hold, with the form
                this.Disposed += (sender, e) => { normalImage?.Dispose(); hoverImage?.Dispose(); };
                
                // Set up PictureBox with hover effects
                if (normalImage != null)
                {
                    picBoxClose.Image = normalImage;
                    // Repeats the designer's StretchImage so the picture is scaled to the 22×25
                    // box.
                    picBoxClose.SizeMode = PictureBoxSizeMode.StretchImage;
                    
                    // Add hover events
                    if (hoverImage != null)
                    {
                        picBoxClose.MouseEnter += (sender, e) => {
                            picBoxClose.Image = hoverImage;
                        };
                        picBoxClose.MouseLeave += (sender, e) => {
                            picBoxClose.Image = normalImage;
                        };
                    }
                }
            }
            catch (Exception)
            {
                // Fail silently - don't break the form if button loading fails
            }
        }
        
        /// <summary>
        /// Custom paint for form with drop shadow effect
        /// </summary>
        private void frmAccountManager_Paint(object sender, PaintEventArgs e)
        {
            // Enable smooth rendering
            var g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            
            // Draw drop shadow effect
            var shadowRect = new Rectangle(3, 3, Width - 3, Height - 3);
            // Painted over the form background: a black fill at alpha 30 offset by 3 pixels, then
            // one at alpha 15 offset by 2, so the strips along the top and left edges stay lighter
            // than the rest; child controls cover most of it.
            using (var shadowBrush = new SolidBrush(Color.FromArgb(30, 0, 0, 0)))
            {
                g.FillRectangle(shadowBrush, shadowRect);
            }
            
            // Draw inner shadow for depth
            var innerShadowRect = new Rectangle(2, 2, Width - 2, Height - 2);
            using (var innerShadowBrush = new SolidBrush(Color.FromArgb(15, 0, 0, 0)))
            {
                g.FillRectangle(innerShadowBrush, innerShadowRect);
            }
            
            // Draw border
            using (var borderPen = new Pen(Color.FromArgb(30, 255, 255, 255), 1))
            {
                // Width - 1 and Height - 1 keep the 1-pixel pen inside the surface: for the
                // 255×420 form the rectangle runs from 0,0 to 254,419.
                var borderRect = new Rectangle(0, 0, Width - 1, Height - 1);
                g.DrawRectangle(borderPen, borderRect);
            }
        }
        
        /// <summary>
        /// Load accounts into the ListView
        /// </summary>
        private void LoadAccounts()
        {
            // Reads user.dat again on every call, so the list matches what the file holds after
            // changes made elsewhere.
            accounts = accountManager.LoadAccounts();
            RefreshAccountList();
        }
        
        /// <summary>
        /// Public method to reload accounts (called from main launcher)
        /// </summary>
        public void ReloadAccounts()
        {
            LoadAccounts();
        }
        
        /// <summary>
        /// Refresh the account list display
        /// </summary>
        private void RefreshAccountList()
        {
            // Items are rebuilt from scratch, which also drops the current selection; the count
            // label's 10 matches the ten-entry limit of SaveAccounts.
            lstAccounts.Items.Clear();
            
            // Add accounts with simple design
            foreach (var account in accounts.OrderByDescending(a => a.LastUsed))
            {
                // Sorting by LastUsed descending reproduces file order, since LoadAccounts stamps
                // Account0 newest; the Tag keeps the Account that the click handlers read back.
                var item = new ListViewItem(account.Username);
                item.ImageIndex = 0; // Use invisible icon to create space
                
                item.Tag = account;
                
                lstAccounts.Items.Add(item);
            }
            
            // Update account count
            lblCount.Text = $"{accounts.Count}/10 accounts";
        }
        
        /// <summary>
        /// DrawItem event - simple and clean
        /// </summary>
        private void lstAccounts_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            // Simple custom colors (no complex theme)
            Color backgroundColor, textColor;
            
            // Selection wins over striping; other rows alternate by position, so row 0 gets the
            // lighter 45,47,52 and row 1 the darker 40,42,47.
            if (e.Item.Selected)
            {
                // Simple selection highlight
                backgroundColor = Color.FromArgb(52, 152, 219); // Blue selection
                textColor = Color.White;
            }
            else
            {
                // Simple alternating rows
                if (e.ItemIndex % 2 == 0)
                {
                    backgroundColor = Color.FromArgb(45, 47, 52);
                    textColor = Color.FromArgb(240, 240, 240);
                }
                else
                {
                    backgroundColor = Color.FromArgb(40, 42, 47);
                    textColor = Color.FromArgb(220, 220, 220);
                }
            }
            
            // Draw background
            using (var backgroundBrush = new SolidBrush(backgroundColor))
            {
                e.Graphics.FillRectangle(backgroundBrush, e.Bounds);
            }
            
            // Draw text with proper spacing
            using (var textBrush = new SolidBrush(textColor))
            {
                // Created and disposed on every draw; the list's own Font is not used, so changing
                // lstAccounts.Font does not change the drawn text.
                var cellFont = new Font("Segoe UI", 11f, FontStyle.Bold);
                
                // Calculate text size and center it vertically
                var textSize = e.Graphics.MeasureString(e.Item.Text, cellFont);
                // Centers the text vertically: for a 35-pixel row and text measuring 20 pixels
                // high, textY is Bounds.Y + 7. The box leaves 20 pixels on each side.
                int textY = e.Bounds.Y + (e.Bounds.Height - (int)textSize.Height) / 2;
                var textRect = new Rectangle(e.Bounds.X + 20, textY, e.Bounds.Width - 40, (int)textSize.Height);
                
                var format = new StringFormat();
                format.Alignment = StringAlignment.Near;
                format.LineAlignment = StringAlignment.Near;
                // Long names end in an ellipsis instead of wrapping, since the box is one text
                // line high.
                format.Trimming = StringTrimming.EllipsisCharacter;
                
                e.Graphics.DrawString(e.Item.Text, cellFont, textBrush, textRect, format);
                
                cellFont.Dispose();
                format.Dispose();
            }
            
            // Simple separator line
            if (e.ItemIndex < lstAccounts.Items.Count - 1)
            {
                // No separator goes under the last row; the line sits on the row's bottom pixel,
                // inset 15 pixels from each side.
                using (var borderPen = new Pen(Color.FromArgb(60, 62, 67), 1))
                {
                    e.Graphics.DrawLine(borderPen, e.Bounds.Left + 15, e.Bounds.Bottom - 1, e.Bounds.Right - 15, e.Bounds.Bottom - 1);
                }
            }
        }
        
        /// <summary>
        /// DrawSubItem event - nothing is drawn for subitems
        /// </summary>
        private void lstAccounts_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
        }
        
        /// <summary>
        /// Item double-click event
        /// </summary>
        private void lstAccounts_DoubleClick(object sender, EventArgs e)
        {
            // Same action as btnSelect_Click but silent when nothing is selected; MultiSelect is
            // off, so SelectedItems[0] is the whole selection.
            if (lstAccounts.SelectedItems.Count > 0)
            {
                var selectedAccount = (AccountManager.Account)lstAccounts.SelectedItems[0].Tag;
                SelectedAccount = selectedAccount;
                // Raising the event leaves the form open; closing it, if wanted, is left to the
                // handler.
                AccountSelected?.Invoke(selectedAccount);
            }
        }
        
        /// <summary>
        /// Select button click event
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            if (lstAccounts.SelectedItems.Count > 0)
            {
                var selectedAccount = (AccountManager.Account)lstAccounts.SelectedItems[0].Tag;
                SelectedAccount = selectedAccount;
                AccountSelected?.Invoke(selectedAccount);
            }
            else
            {
                MessageBox.Show("Please select an account first.", "No Selection", 
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        
        /// <summary>
        /// Remove button click event
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (lstAccounts.SelectedItems.Count > 0)
            {
                // Removal goes by username, so RemoveAccount's case-insensitive match decides
                // which entry is deleted.
                var selectedAccount = (AccountManager.Account)lstAccounts.SelectedItems[0].Tag;
                var result = MessageBox.Show($"Are you sure you want to remove account '{selectedAccount.Username}'?", 
                    "Confirm Removal", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                
                if (result == DialogResult.Yes)
                {
                    accountManager.RemoveAccount(selectedAccount.Username);
                    // Reloading from disk instead of removing the item shows what RemoveAccount
                    // actually saved, since SaveAccounts hides write failures.
                    LoadAccounts(); // Reload list
                }
            }
            else
            {
                MessageBox.Show("Please select an account to remove.", "No Selection", 
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        
        /// <summary>
        /// Close button click event
        /// </summary>
        private void picBoxClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        
        /// <summary>
        /// Handle escape key to close form
        /// </summary>
        private void frmAccountManager_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys reach this handler before the focused list because KeyPreview is set. Enter and
            // Delete act only with a selection, so their handlers' No Selection messages never
            // appear from the keyboard.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            else if (e.KeyCode == Keys.Enter && lstAccounts.SelectedItems.Count > 0)
            {
                btnSelect_Click(sender, e);
            }
            else if (e.KeyCode == Keys.Delete && lstAccounts.SelectedItems.Count > 0)
            {
                btnRemove_Click(sender, e);
            }
        }
        
        /// <summary>
        /// Cleanup
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds imageList1; the button images are released by the Disposed handlers
            // added while loading them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Initialize Component
        /// <summary>
        /// Creates and positions every control, wires the click, draw and key handlers, and sets
        /// form flags such as no border and KeyPreview; SetupForm later overrides some of these
        /// values.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblTitle = new System.Windows.Forms.Label();
            this.picBoxClose = new System.Windows.Forms.PictureBox();
            this.picBoxRemove = new System.Windows.Forms.PictureBox();
            this.picBoxSelect = new System.Windows.Forms.PictureBox();
            this.lstAccounts = new System.Windows.Forms.ListView();
            this.colUsername = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.lblCount = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxRemove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxSelect)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(15, 15);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(171, 25);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Account Manager";
            // 
            // picBoxClose
            // 
            this.picBoxClose.BackColor = System.Drawing.Color.Transparent;
            this.picBoxClose.Location = new System.Drawing.Point(221, 15);
            this.picBoxClose.Name = "picBoxClose";
            this.picBoxClose.Size = new System.Drawing.Size(22, 25);
            this.picBoxClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBoxClose.TabIndex = 1;
            this.picBoxClose.TabStop = false;
            this.picBoxClose.Click += new System.EventHandler(this.picBoxClose_Click);
            // 
            // picBoxRemove
            // 
            this.picBoxRemove.BackColor = System.Drawing.Color.Transparent;
            this.picBoxRemove.Location = new System.Drawing.Point(140, 350);
            this.picBoxRemove.Name = "picBoxRemove";
            this.picBoxRemove.Size = new System.Drawing.Size(100, 67);
            this.picBoxRemove.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBoxRemove.TabIndex = 2;
            this.picBoxRemove.TabStop = false;
            this.picBoxRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // picBoxSelect
            // 
            this.picBoxSelect.BackColor = System.Drawing.Color.Transparent;
            this.picBoxSelect.Location = new System.Drawing.Point(15, 350);
            this.picBoxSelect.Name = "picBoxSelect";
            this.picBoxSelect.Size = new System.Drawing.Size(100, 67);
            this.picBoxSelect.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBoxSelect.TabIndex = 3;
            this.picBoxSelect.TabStop = false;
            this.picBoxSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // lstAccounts
            // 
            this.lstAccounts.BackColor = System.Drawing.Color.FromArgb(26, 28, 32);
            this.lstAccounts.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstAccounts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colUsername});
            this.lstAccounts.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lstAccounts.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.lstAccounts.FullRowSelect = true;
            this.lstAccounts.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstAccounts.HideSelection = false;
            this.lstAccounts.Location = new System.Drawing.Point(15, 55);
            this.lstAccounts.MultiSelect = false;
            this.lstAccounts.Name = "lstAccounts";
            this.lstAccounts.OwnerDraw = true;
            this.lstAccounts.Size = new System.Drawing.Size(225, 280);
            this.lstAccounts.SmallImageList = this.imageList1;
            this.lstAccounts.TabIndex = 4;
            this.lstAccounts.UseCompatibleStateImageBehavior = false;
            this.lstAccounts.View = System.Windows.Forms.View.Details;
            this.lstAccounts.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.lstAccounts_DrawItem);
            this.lstAccounts.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lstAccounts_DrawSubItem);
            this.lstAccounts.DoubleClick += new System.EventHandler(this.lstAccounts_DoubleClick);
            // 
            // colUsername
            // 
            this.colUsername.Text = "Username";
            this.colUsername.Width = 220;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(1, 32);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.lblCount.ForeColor = System.Drawing.Color.FromArgb(160, 160, 160);
            this.lblCount.Location = new System.Drawing.Point(151, 338);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(78, 13);
            this.lblCount.TabIndex = 7;
            this.lblCount.Text = "0/10 accounts";
            // 
            // frmAccountManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(15, 15, 25);
            this.ClientSize = new System.Drawing.Size(255, 420);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.lstAccounts);
            this.Controls.Add(this.picBoxSelect);
            this.Controls.Add(this.picBoxRemove);
            this.Controls.Add(this.picBoxClose);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAccountManager";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Account Manager";
            this.TopMost = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAccountManager_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.picBoxClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxRemove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxSelect)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
