/*
 * Persists up to ten saved logins plus one current login in a sectioned text file, user.dat, with
 * each username and password passed through Encrypt before writing. LoadAccounts parses the
 * [SavedAccount] section into Account objects whose LastUsed values encode file order.
 * AddOrUpdateAccount and RemoveAccount reload that list, change it, and rewrite the whole file
 * through SaveAccounts, while GetCurrentUser reads only the [CurrentUser] section. Each public
 * call reopens the file, so no account data is kept between calls; the one shared state is the
 * loadFailed flag, which LoadAccounts sets and AddOrUpdateAccount checks right after calling it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace RFLauncher
{
    /// <summary>
    /// Account Manager
    /// Handles storage and retrieval of user accounts
    /// </summary>
    public class AccountManager
    {
        /// <summary>
        /// Full path of user.dat, fixed by the constructor and used by every read and write.
        /// </summary>
        private string userDataPath;
        /// <summary>
        /// Key text shared by Encrypt and Decrypt; both pad or cut it to 32 characters before
        /// turning it into key bytes, so entries written under a different key text no longer
        /// decrypt through the AES path.
        /// </summary>
        private const string ENCRYPTION_KEY = "CHANGE_ME_ENCRYPTION_KEY"; // Simple encryption key
        private bool loadFailed; // user.dat exists, but the last LoadAccounts could not read it
        
        /// <summary>
        /// A caller-given path is used as the full file path, not as a folder; otherwise user.dat
        /// goes in system\Launcher\login under the startup folder.
        /// </summary>
        public AccountManager(string dataPath = null)
        {
            // Use the given path to store user.dat
            if (dataPath != null)
            {
                // Taken verbatim: no directory is created for it and no file name is appended.
                userDataPath = dataPath;
            }
            else
            {
                // Default path - client login folder
                var clientPath = Path.Combine(Application.StartupPath, "system", "Launcher", "login");
                
                // Ensure directory exists (basic version)
                try 
                {
                    if (!Directory.Exists(clientPath))
                    {
                        // Creating the folder here lets the first SaveAccounts write succeed; if
                        // creation throws, user.dat goes directly in the startup folder instead.
                        Directory.CreateDirectory(clientPath);
                    }
                }
                catch (Exception)
                {
                    // Fallback to startup path if anything fails
                    clientPath = Application.StartupPath;
                }
                
                userDataPath = Path.Combine(clientPath, "user.dat");
            }
        }
        
        /// <summary>
        /// Simple encryption for password storage
        /// </summary>
        private string Encrypt(string text)
        {
            // Encodes the text as UTF-8, runs one AES TransformFinalBlock over all of its bytes
            // and returns Base64; the default AES mode pads to whole 16-byte blocks, so a 5-byte
            // name becomes 16 bytes, or 24 Base64 characters.
            try
            {
                byte[] data = Encoding.UTF8.GetBytes(text);
                // PadRight(32) followed by Substring(0, 32) yields exactly 32 characters, which
                // with one-byte characters becomes a 32-byte key.
                byte[] key = Encoding.UTF8.GetBytes(ENCRYPTION_KEY.PadRight(32).Substring(0, 32));
                
                using (var aes = System.Security.Cryptography.Aes.Create())
                {
                    aes.Key = key;
                    aes.IV = new byte[16]; // Simple IV for compatibility
                    
                    using (var encryptor = aes.CreateEncryptor())
                    {
                        byte[] encrypted = encryptor.TransformFinalBlock(data, 0, data.Length);
                        return Convert.ToBase64String(encrypted);
                    }
                }
            }
            catch
            {
                // Fallback to simple base64 if encryption fails
                return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
            }
        }
        
        /// <summary>
        /// Simple decryption for password retrieval
        /// </summary>
        private string Decrypt(string encryptedText)
        {
            // Reverses Encrypt by Base64-decoding, decrypting with the same key and IV, and UTF-8
            // decoding. When that throws, the value is read as plain Base64 of UTF-8, matching
            // what Encrypt's fallback writes.
            try
            {
                byte[] encryptedData = Convert.FromBase64String(encryptedText);
                byte[] key = Encoding.UTF8.GetBytes(ENCRYPTION_KEY.PadRight(32).Substring(0, 32));
                
                using (var aes = System.Security.Cryptography.Aes.Create())
                {
                    aes.Key = key;
                    aes.IV = new byte[16]; // Simple IV for compatibility
                    
                    using (var decryptor = aes.CreateDecryptor())
                    {
                        byte[] decrypted = decryptor.TransformFinalBlock(encryptedData, 0, encryptedData.Length);
                        return Encoding.UTF8.GetString(decrypted);
                    }
                }
            }
            catch
            {
                // Fallback to simple base64 if decryption fails
                try
                {
                    return Encoding.UTF8.GetString(Convert.FromBase64String(encryptedText));
                }
                catch
                {
                    // Callers treat this empty result as a missing value: LoadAccounts drops the
                    // pair and GetCurrentUser returns null.
                    return string.Empty;
                }
            }
        }
        
        /// <summary>
        /// Load all accounts from user.dat
        /// </summary>
        public List<Account> LoadAccounts()
        {
            // Rebuilds the list from the file on every call; a missing file gives an empty list
            // with loadFailed left false, so a first save can create the file.
            var accounts = new List<Account>();
            loadFailed = false;
            
            if (!File.Exists(userDataPath))
                return accounts;
            
            try
            {
                string[] lines = File.ReadAllLines(userDataPath);
                string currentSection = string.Empty;
                // Keyed by the number after Account or Password, so the two halves of one login
                // meet whichever line comes first; a repeated key lets the later line win.
                var accountPairs = new Dictionary<int, AccountPair>();
                
                foreach (string line in lines)
                {
                    string trimmedLine = line.Trim();
                    
                    // Any bracketed line switches section, so lines under [CurrentUser] or an
                    // unknown section fail the check below and are skipped.
                    if (trimmedLine.StartsWith("[") && trimmedLine.EndsWith("]"))
                    {
                        currentSection = trimmedLine;
                        continue;
                    }
                    
                    if (currentSection == "[SavedAccount]" && trimmedLine.Contains("="))
                    {
                        int equalIndex = trimmedLine.IndexOf('=');
                        // equalIndex > 0 skips lines that start with '=' and so have no key.
                        if (equalIndex > 0)
                        {
                            string key = trimmedLine.Substring(0, equalIndex).Trim();
                            string value = trimmedLine.Substring(equalIndex + 1).Trim();
                            
                            if (key.StartsWith("Account"))
                            {
                                // For Account3 this leaves "3"; a bare Account key leaves an empty
                                // string that TryParse rejects, so that line is ignored.
                                string accountNum = key.Substring("Account".Length);
                                if (int.TryParse(accountNum, out int index))
                                {
                                    string username = Decrypt(value);
                                    
                                    if (!accountPairs.ContainsKey(index))
                                        accountPairs[index] = new AccountPair(username, string.Empty);
                                    else
                                        accountPairs[index].Username = username;
                                }
                            }
                            else if (key.StartsWith("Password"))
                            {
                                string passwordNum = key.Substring("Password".Length);
                                if (int.TryParse(passwordNum, out int index))
                                {
                                    string password = Decrypt(value);
                                    
                                    if (!accountPairs.ContainsKey(index))
                                        accountPairs[index] = new AccountPair(string.Empty, password);
                                    else
                                        accountPairs[index].Password = password;
                                }
                            }
                        }
                    }
                }
                
                // Convert account pairs to Account objects
                foreach (var pair in accountPairs.OrderBy(x => x.Key))
                {
                    // Pairs missing either half, including ones whose value decrypted to empty,
                    // are dropped. Ascending key order keeps file order even with gaps: keys 0, 2
                    // and 5 become now minus 1, 2 and 3 seconds, because the offset uses
                    // accounts.Count, not the key.
                    if (!string.IsNullOrEmpty(pair.Value.Username) && !string.IsNullOrEmpty(pair.Value.Password))
                    {
                        // Account0 is the newest: each later one is a second older, and all are older than an account saved now
                        accounts.Add(new Account(pair.Value.Username, pair.Value.Password) { LastUsed = DateTime.Now.AddSeconds(-1 - accounts.Count) });
                    }
                }
            }
            catch (Exception)
            {
                // Return an empty list, and let no save overwrite the accounts that could not be read
                loadFailed = true;
            }
            
            // On a read or parse failure this is the empty list with loadFailed set;
            // AddOrUpdateAccount checks that flag before it saves.
            return accounts;
        }
        
        /// <summary>
        /// Save accounts list to user.dat
        /// </summary>
        public void SaveAccounts(List<Account> accounts, Account currentUser = null)
        {
            // Rewrites the whole file from the given list, so any account left out of accounts is
            // gone afterwards; list order becomes the Account numbers, index 0 first.
            try
            {
                var lines = new List<string>();
                
                // Always write CurrentUser section first (single line format)
                lines.Add("[CurrentUser]");
                // A null currentUser writes empty values, which GetCurrentUser treats as no
                // current user.
                if (currentUser != null)
                {
                    lines.Add($"Account={Encrypt(currentUser.Username)}");
                    lines.Add($"Password={Encrypt(currentUser.Password)}");
                }
                else
                {
                    lines.Add("Account=");
                    lines.Add("Password=");
                }
                
                // Write SavedAccount section (numbered format)
                lines.Add("[SavedAccount]");
                // Only the first ten entries are written; AddOrUpdateAccount sorts newest first
                // before calling, so the ten kept are the most recent.
                for (int i = 0; i < Math.Min(accounts.Count, 10); i++)
                {
                    lines.Add($"Account{i}={Encrypt(accounts[i].Username)}");
                    lines.Add($"Password{i}={Encrypt(accounts[i].Password)}");
                }
                
                // Add empty line at the end
                lines.Add("");
                
                // Replaces the file in one call; any exception, such as a read-only folder, is
                // swallowed, so a caller can't tell whether the save happened.
                File.WriteAllLines(userDataPath, lines);
            }
            catch (Exception)
            {
                // Fail silently - don't break the launcher if user data can't be saved
            }
        }
        
        /// <summary>
        /// Get current user account from CurrentUser section
        /// </summary>
        public Account GetCurrentUser()
        {
            // Reads only the [CurrentUser] section, which SaveAccounts writes first, and returns
            // an Account only when both values are present and decrypt to non-empty text.
            if (!File.Exists(userDataPath))
                return null;
            
            try
            {
                string[] lines = File.ReadAllLines(userDataPath);
                bool inCurrentUserSection = false;
                string username = null;
                string password = null;
                
                foreach (string line in lines)
                {
                    string trimmedLine = line.Trim();
                    
                    if (trimmedLine == "[CurrentUser]")
                    {
                        inCurrentUserSection = true;
                        continue;
                    }
                    
                    // The first header after [CurrentUser] ends the scan, so keys under
                    // [SavedAccount] such as Account0 are never seen here.
                    if (trimmedLine.StartsWith("[") && inCurrentUserSection)
                    {
                        break; // End of CurrentUser section
                    }
                    
                    if (inCurrentUserSection && trimmedLine.Contains("="))
                    {
                        int equalIndex = trimmedLine.IndexOf('=');
                        if (equalIndex > 0)
                        {
                            string key = trimmedLine.Substring(0, equalIndex).Trim();
                            string value = trimmedLine.Substring(equalIndex + 1).Trim();
                            
                            // CurrentUser section uses single format without numbers
                            // Format: Account=encrypted_username, Password=encrypted_password
                            if (key == "Account" && !string.IsNullOrEmpty(value))
                            {
                                username = Decrypt(value);
                            }
                            else if (key == "Password" && !string.IsNullOrEmpty(value))
                            {
                                password = Decrypt(value);
                            }
                        }
                    }
                }
                
                if (!string.IsNullOrEmpty(username) && !string.IsNullOrEmpty(password))
                {
                    return new Account(username, password);
                }
            }
            catch (Exception)
            {
                // Ignore errors
            }
            
            // A missing file, the empty values of a cleared current user, a failed decrypt or a
            // failed read all end here as null.
            return null;
        }
        
        /// <summary>
        /// Get account by username
        /// </summary>
        public Account GetAccountByUsername(string username)
        {
            // Reads the file afresh and matches ignoring case, so "Player" finds a stored
            // "player"; null comes back when nothing matches or the file can't be read.
            var accounts = LoadAccounts();
            return accounts.FirstOrDefault(a => a.Username.Equals(username, StringComparison.OrdinalIgnoreCase));
        }
        
        /// <summary>
        /// Helper class for parsing account pairs
        /// </summary>
        private class AccountPair
        {
            /// <summary>
            /// Both halves are settable because a pair is created by whichever of its Account or
            /// Password lines comes first and completed by the other.
            /// </summary>
            public string Username { get; set; }
            public string Password { get; set; }
            
            public AccountPair(string username, string password)
            {
                Username = username;
                Password = password;
            }
        }
        
        /// <summary>
        /// Add or update an account
        /// </summary>
        public void AddOrUpdateAccount(string username, string password)
        {
            var accounts = LoadAccounts();
            // The exception stops this method before SaveAccounts, so the unreadable file keeps
            // its contents and the caller learns the change was not stored.
            if (loadFailed)
                throw new IOException("Não foi possível ler user.dat; as contas salvas não foram alteradas.");
            
            // Find existing account
            var existingAccount = accounts.FirstOrDefault(a => a.Username.Equals(username, StringComparison.OrdinalIgnoreCase));
            
            // Matching ignores case, so an existing entry keeps its stored spelling while the
            // current user below takes the spelling passed in.
            if (existingAccount != null)
            {
                // Update password
                existingAccount.Password = password;
                // Now is later than every LastUsed that LoadAccounts assigned, so the updated
                // account sorts to the front and is saved as Account0.
                existingAccount.LastUsed = DateTime.Now;
            }
            else
            {
                // Add new account
                if (accounts.Count >= 10)
                {
                    // Remove oldest account
                    var oldest = accounts.OrderBy(a => a.LastUsed).First();
                    // With ten loaded, the oldest is the highest-numbered entry, Account9 at now
                    // minus 10 seconds, so the new login replaces the last one in the file.
                    accounts.Remove(oldest);
                }
                
                // The constructor stamps LastUsed with now, which puts the new account first after
                // the sort below.
                accounts.Add(new Account(username, password));
            }
            
            // Sort by last used
            accounts = accounts.OrderByDescending(a => a.LastUsed).ToList();
            
            // Create current user account
            var currentUser = new Account(username, password);
            
            // Save with CurrentUser
            SaveAccounts(accounts, currentUser);
        }
        
        /// <summary>
        /// Remove an account
        /// </summary>
        public void RemoveAccount(string username)
        {
            var accounts = LoadAccounts();
            // Matching ignores case; when no account matches, the file is not rewritten.
            var accountToRemove = accounts.FirstOrDefault(a => a.Username.Equals(username, StringComparison.OrdinalIgnoreCase));
            
            if (accountToRemove != null)
            {
                accounts.Remove(accountToRemove);
                SaveAccounts(accounts, null); // Clear CurrentUser when removing account
            }
        }
        
        /// <summary>
        /// Account data class
        /// </summary>
        public class Account
        {
            public string Username { get; set; }
            public string Password { get; set; }
            /// <summary>
            /// Held only in memory: it is never written to user.dat, and LoadAccounts derives it
            /// from file order.
            /// </summary>
            public DateTime LastUsed { get; set; }
            
            public Account(string username, string password)
            {
                Username = username;
                Password = password;
                // Defaults to the moment of construction, which is how a newly added account
                // becomes the most recent.
                LastUsed = DateTime.Now;
            }
        }
    }
}
