/*
 * Manages debug logging for two card-reader libraries through a two-tab Windows Forms screen, one
 * tab for SpringProx and one for SpringCard. Each tab shows where the library DLL was found, its
 * version and the first reader. It also turns a log file on or off by writing DebugFile and
 * DebugLevel under two registry paths per product. The constructor reads those values and sets the
 * tab's controls through the activate and desactivate helpers. The button handlers write both
 * paths first and then call the same helpers. The registry holds the real state, and the controls
 * only show what was last read or written.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using ElbeRa;
using SpringProxAPI;
using CodePPC.General;

namespace SC82WP
{
    /// <summary>
    /// Description résumée de fMain.
    /// </summary>
    public class fMain : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TabControl tabProduct;
        private System.Windows.Forms.TabPage pgSpringProx;
        private System.Windows.Forms.TabPage pgSpringCard;
        private System.Windows.Forms.PictureBox headerSC;
        private System.Windows.Forms.PictureBox backgroundSC;
        private System.Windows.Forms.PictureBox brandedSC;
        private System.Windows.Forms.PictureBox brandedSP;
        private System.Windows.Forms.PictureBox headerSP;
        private System.Windows.Forms.Button btnDesactivateSP;
        private System.Windows.Forms.Button btnActivateSP;
        private System.Windows.Forms.NumericUpDown nudLevelSP;
        private System.Windows.Forms.Label lbLevelSP;
        private System.Windows.Forms.Label lbPathSP;
        private System.Windows.Forms.Label lbStatusSP;
        private System.Windows.Forms.Button btnChangeSP;
        private System.Windows.Forms.PictureBox backgroundSP;
        private System.Windows.Forms.Button btnInfoSP;
        private System.Windows.Forms.Label lbLocSP;
        private System.Windows.Forms.Label lbReaderSP;
        private System.Windows.Forms.Label lbVerSP;
        private System.Windows.Forms.Label lbReaderSC;
        private System.Windows.Forms.Label lbVerSC;
        private System.Windows.Forms.Label lbLocSC;
        private System.Windows.Forms.Button btnInfoSC;
        private System.Windows.Forms.Button btnDesactivateSC;
        private System.Windows.Forms.Button btnActivateSC;
        private System.Windows.Forms.NumericUpDown nudLevelSC;
        private System.Windows.Forms.Label lbLevelSC;
        private System.Windows.Forms.Label lbPathSC;
        private System.Windows.Forms.Label lbStatusSC;
        private System.Windows.Forms.Button btnChangeSC;
        private System.Windows.Forms.TextBox txtReaderSC;
        private System.Windows.Forms.TextBox txtPathSC;
        private System.Windows.Forms.TextBox txtStatusSC;
        private System.Windows.Forms.TextBox txtLocSC;
        private System.Windows.Forms.TextBox txtVerSC;
        private System.Windows.Forms.TextBox txtPathSP;
        private System.Windows.Forms.TextBox txtStatusSP;
        private System.Windows.Forms.TextBox txtLocSP;
        private System.Windows.Forms.TextBox txtVerSP;
        private System.Windows.Forms.TextBox txtReaderSP;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Each product has a pair of paths under HKEY_LOCAL_MACHINE: a Pro-Active one checked
        /// first at startup and a SpringCard one. The handlers always write both paths of a pair
        /// with the same DebugFile and DebugLevel.
        /// </summary>
        private const string RegKeyPASpringCard = @"\Software\Pro-Active\SpringCard";
        private const string RegKeyPASpringProx = @"\Software\Pro-Active\SpringProx";
        private const string RegKeySCSpringCard = @"\Software\SpringCard\SpringCard";
        private const string RegKeySCSpringProx = @"\Software\SpringCard\SpringProx";

        /// <summary>
        /// InitializeComponent has to run before anything else here, because the helpers called
        /// below read and set controls it creates.
        /// </summary>
        public fMain()
        {
            //
            // Requis pour la prise en charge du concepteur Windows Forms
            //
            InitializeComponent();

            // The DLL probe comes before the registry logic, but it only touches the location,
            // version and reader rows, never the status or level controls.
            getInformationSC();
            // The key is created before it is read, so ReadValue is never asked for a value under
            // a path that the code has not first created.
            Registry.CreateNewKey((int)RegistryRoot.HKEY_LOCAL_MACHINE, RegKeyPASpringCard);
            // Both values come back as strings, and the tests below use exact, case-sensitive
            // string equality on them.
            String debugFilePA = Registry.ReadValue((int)RegistryRoot.HKEY_LOCAL_MACHINE, RegKeyPASpringCard, "DebugFile");
            String debugLevelPA = Registry.ReadValue((int)RegistryRoot.HKEY_LOCAL_MACHINE, RegKeyPASpringCard, "DebugLevel");
            // The old key is checked first, so when both keys name the log file its level wins
            // over the new key's. Only the exact path string counts; any other or missing
            // DebugFile falls through to the new key.
            if (debugFilePA == "\\temp\\springcard.log")
            {
                // A level of "0" means logging is off. In that case nothing is mirrored to the new
                // key, so the two keys can keep differing until a button is pressed.
                if (debugLevelPA == "0") desactivateSC();
                else
                {
                    // activateSC must run before the mirror writes. It throws if the stored level
                    // is not a decimal number from 1 to 255, and then the new key is left
                    // untouched.
                    activateSC(debugLevelPA);
                    // This copies the active setting from the old key to the new one so both
                    // driver generations log the same way.
                    Registry.CreateNewKey((int)RegistryRoot.HKEY_LOCAL_MACHINE, RegKeySCSpringCard);
                    // The file path written here is the same literal that the test above compared
                    // against, so the next start takes this branch again.
                    Registry.WriteValue((int)RegistryRoot.HKEY_LOCAL_MACHINE, RegKeySCSpringCard, "DebugFile", "\\temp\\springcard.log");
                    Registry.WriteValue((int)RegistryRoot.HKEY_LOCAL_MACHINE, RegKeySCSpringCard, "DebugLevel", debugLevelPA);
                }
            }
            else
            {
                // This is reached when the old key has no matching DebugFile. The new key then
                // decides the state and is copied back to the old key.
                Registry.CreateNewKey((int)RegistryRoot.HKEY_LOCAL_MACHINE, RegKeySCSpringCard);
                // These reads only happen when the old key did not match, so a new key is never
                // consulted while the old one names the log file.
                String debugFileSC = Registry.ReadValue((int)RegistryRoot.HKEY_LOCAL_MACHINE, RegKeySCSpringCard, "DebugFile");
                String debugLevelSC = Registry.ReadValue((int)RegistryRoot.HKEY_LOCAL_MACHINE, RegKeySCSpringCard, "DebugLevel");
                // For example, with the old key empty and the new key holding
                // "\temp\springcard.log" with level "12", activateSC("12") sets the level box to
                // 12. The old key then gets the same pair, so on the next start the first branch
                // decides.
                if (debugFileSC == "\\temp\\springcard.log")
                {
                    if (debugLevelSC == "0") desactivateSC();
                    else
                    {
                        activateSC(debugLevelSC);
                        Registry.CreateNewKey((int)RegistryRoot.HKEY_LOCAL_MACHINE, RegKeyPASpringCard);
                        Registry.WriteValue((int)RegistryRoot.HKEY_LOCAL_MACHINE, RegKeyPASpringCard, "DebugFile", "\\temp\\springcard.log");
                        Registry.WriteValue((int)RegistryRoot.HKEY_LOCAL_MACHINE, RegKeyPASpringCard, "DebugLevel", debugLevelSC);
                    }
                }
                else desactivateSC();
            }

            // The SpringProx tab follows the same old-key-first rule as the SpringCard tab above,
            // using the springprox log file and keys.
            getInformationSP();
            // Here too, CreateNewKey runs before the reads.
            Registry.CreateNewKey((int)RegistryRoot.HKEY_LOCAL_MACHINE, RegKeyPASpringProx);
            String debugFilePA2 = Registry.ReadValue((int)RegistryRoot.HKEY_LOCAL_MACHINE, RegKeyPASpringProx, "DebugFile");
            String debugLevelPA2 = Registry.ReadValue((int)RegistryRoot.HKEY_LOCAL_MACHINE, RegKeyPASpringProx, "DebugLevel");
            // If the old key names the log file, its level wins and is mirrored to the new key. A
            // level of "0" means off.
            if (debugFilePA2 == "\\temp\\springprox.log")
            {
                if (debugLevelPA2 == "0") desactivateSP();
                else
                {
                    // A stored level such as "40" becomes the box value 40 and the status
                    // "Activated (level=40)" before the new key is given the same level.
                    activateSP(debugLevelPA2);
                    Registry.CreateNewKey((int)RegistryRoot.HKEY_LOCAL_MACHINE, RegKeySCSpringProx);
                    Registry.WriteValue((int)RegistryRoot.HKEY_LOCAL_MACHINE, RegKeySCSpringProx, "DebugFile", "\\temp\\springprox.log");
                    Registry.WriteValue((int)RegistryRoot.HKEY_LOCAL_MACHINE, RegKeySCSpringProx, "DebugLevel", debugLevelPA2);
                }
            }
            else
            {
                // This is reached when the old key has no matching DebugFile. The new key then
                // decides the state and is copied back to the old key.
                Registry.CreateNewKey((int)RegistryRoot.HKEY_LOCAL_MACHINE, RegKeySCSpringProx);
                // This is only reached when the old SpringProx key's DebugFile is missing or
                // differs from the log path.
                String debugFileSC2 = Registry.ReadValue((int)RegistryRoot.HKEY_LOCAL_MACHINE, RegKeySCSpringProx, "DebugFile");
                String debugLevelSC2 = Registry.ReadValue((int)RegistryRoot.HKEY_LOCAL_MACHINE, RegKeySCSpringProx, "DebugLevel");
                if (debugFileSC2 == "\\temp\\springprox.log")
                {
                    if (debugLevelSC2 == "0") desactivateSP();
                    else
                    {
                        // A non-"0" level in the new key is shown first and then copied back to
                        // the old key, so both keys agree afterwards.
                        activateSP(debugLevelSC2);
                        Registry.CreateNewKey((int)RegistryRoot.HKEY_LOCAL_MACHINE, RegKeyPASpringProx);
                        Registry.WriteValue((int)RegistryRoot.HKEY_LOCAL_MACHINE, RegKeyPASpringProx, "DebugFile", "\\temp\\springprox.log");
                        Registry.WriteValue((int)RegistryRoot.HKEY_LOCAL_MACHINE, RegKeyPASpringProx, "DebugLevel", debugLevelSC2);
                    }
                }
                else desactivateSP();
            }
        }

        /// <summary>
        /// This only changes the controls, not the registry. It shows the Activate button and hides
        /// the level controls, which is the opposite of activateSC.
        /// </summary>
        private void desactivateSC()
        {
            // Only this text marks the off state; the level box keeps whatever value it had and is
            // simply hidden.
            txtStatusSC.Text = "Desactived";
            // Activate and Desactivate swap visibility, so only one of them is shown at a time;
            // both sit at almost the same spot on the tab.
            btnActivateSC.Visible = true;
            btnDesactivateSC.Visible = false;
            btnChangeSC.Visible = false;
            lbLevelSC.Visible = false;
            nudLevelSC.Visible = false;
        }

        /// <summary>
        /// A null level is shown as 255, the same level the Activate button writes. Any other value
        /// must parse as a decimal from 1 to 255, because nudLevelSC rejects values outside its
        /// Minimum and Maximum. For example, "0" throws here, so callers route "0" to desactivateSC
        /// instead.
        /// </summary>
        private void activateSC(String debugLevel)
        {
            if (debugLevel == null)
            {
                // 255 is also the value btnActivateSC_Click writes, so a missing level and a fresh
                // activation look the same on screen.
                nudLevelSC.Value = 255;
                txtStatusSC.Text = "Activated (level=255)";
            }
            else
            {
                // Decimal.Parse follows the current culture and accepts surrounding white space,
                // and the box then enforces the range from 1 to 255.
                nudLevelSC.Value = Decimal.Parse(debugLevel);
                // The status echoes the stored string as read, not the box's value, so it shows
                // the registry text exactly.
                txtStatusSC.Text = "Activated (level=" + debugLevel + ")";
            }
            // These visibility changes run only if the assignment above did not throw, so a bad
            // level leaves the buttons as they were.
            btnActivateSC.Visible = false;
            btnDesactivateSC.Visible = true;
            btnChangeSC.Visible = true;
            lbLevelSC.Visible = true;
            nudLevelSC.Visible = true;
            return;
        }

        /// <summary>
        /// Both the old and the new keys are written with the same file and level so either library
        /// generation picks up the setting. CreateNewKey comes before each WriteValue so the key
        /// exists.
        /// </summary>
        private void btnActivateSC_Click(object sender, System.EventArgs e)
        {
            // SpringCard
            Registry.CreateNewKey((int)RegistryRoot.HKEY_LOCAL_MACHINE, RegKeyPASpringCard);
            // A fresh activation always writes level "255" to both keys, whatever the level box
            // showed before.
            Registry.WriteValue((int)RegistryRoot.HKEY_LOCAL_MACHINE, RegKeyPASpringCard, "DebugFile", "\\temp\\springcard.log");
            Registry.WriteValue((int)RegistryRoot.HKEY_LOCAL_MACHINE, RegKeyPASpringCard, "DebugLevel", "255");
            Registry.CreateNewKey((int)RegistryRoot.HKEY_LOCAL_MACHINE, RegKeySCSpringCard);
            Registry.WriteValue((int)RegistryRoot.HKEY_LOCAL_MACHINE, RegKeySCSpringCard, "DebugFile", "\\temp\\springcard.log");
            Registry.WriteValue((int)RegistryRoot.HKEY_LOCAL_MACHINE, RegKeySCSpringCard, "DebugLevel", "255");
            // The controls are updated only after all six registry calls, so if a write throws the
            // tab still shows the previous state.
            activateSC("255");
        }

        /// <summary>
        /// Deactivating keeps DebugFile and sets DebugLevel to "0". The constructor reads that pair
        /// back as the off state on the next start.
        /// </summary>
        private void btnDesactivateSC_Click(object sender, System.EventArgs e)
        {
            // The old key is written before the new key, the same order as in the other handlers.
            Registry.CreateNewKey((int)RegistryRoot.HKEY_LOCAL_MACHINE, RegKeyPASpringCard);
            Registry.WriteValue((int)RegistryRoot.HKEY_LOCAL_MACHINE, RegKeyPASpringCard, "DebugFile", "\\temp\\springcard.log");
            Registry.WriteValue((int)RegistryRoot.HKEY_LOCAL_MACHINE, RegKeyPASpringCard, "DebugLevel", "0");
            Registry.CreateNewKey((int)RegistryRoot.HKEY_LOCAL_MACHINE, RegKeySCSpringCard);
            Registry.WriteValue((int)RegistryRoot.HKEY_LOCAL_MACHINE, RegKeySCSpringCard, "DebugFile", "\\temp\\springcard.log");
            Registry.WriteValue((int)RegistryRoot.HKEY_LOCAL_MACHINE, RegKeySCSpringCard, "DebugLevel", "0");
            // The level box is hidden but keeps its value, and a later Activate resets it to 255.
            desactivateSC();
        }

        /// <summary>
        /// The level comes from nudLevelSC, which limits it to 1 to 255. "0", the off value, can
        /// therefore never be written from here. The status text is built from the same value that
        /// was stored.
        /// </summary>
        private void btnChangeSC_Click(object sender, System.EventArgs e)
        {
            // The DebugFile value is written again along with the level, so the pair stays
            // complete even if it was missing before.
            Registry.CreateNewKey((int)RegistryRoot.HKEY_LOCAL_MACHINE, RegKeyPASpringCard);
            Registry.WriteValue((int)RegistryRoot.HKEY_LOCAL_MACHINE, RegKeyPASpringCard, "DebugFile", "\\temp\\springcard.log");
            // Decimal.ToString on a whole number gives plain digits, for example 12 becomes "12".
            // The constructor can then parse it back with Decimal.Parse.
            Registry.WriteValue((int)RegistryRoot.HKEY_LOCAL_MACHINE, RegKeyPASpringCard, "DebugLevel", nudLevelSC.Value.ToString());
            Registry.CreateNewKey((int)RegistryRoot.HKEY_LOCAL_MACHINE, RegKeySCSpringCard);
            Registry.WriteValue((int)RegistryRoot.HKEY_LOCAL_MACHINE, RegKeySCSpringCard, "DebugFile", "\\temp\\springcard.log");
            Registry.WriteValue((int)RegistryRoot.HKEY_LOCAL_MACHINE, RegKeySCSpringCard, "DebugLevel", nudLevelSC.Value.ToString());
            // Button visibility is not touched because Change Level is only visible while
            // debugging is shown as active.
            txtStatusSC.Text = "Activated (level=" + nudLevelSC.Value.ToString() + ")";
        }

        /// <summary>
        /// Shows the SpringProx tab as off without touching the registry: Activate is visible, and
        /// the Desactivate, Change Level and level controls are hidden.
        /// </summary>
        private void desactivateSP()
        {
            txtStatusSP.Text = "Desactived";
            btnActivateSP.Visible = true;
            btnDesactivateSP.Visible = false;
            btnChangeSP.Visible = false;
            lbLevelSP.Visible = false;
            nudLevelSP.Visible = false;
        }

        /// <summary>
        /// A null level is shown as 255. Any other value must parse as a decimal within
        /// nudLevelSP's range of 1 to 255, or the assignment throws.
        /// </summary>
        private void activateSP(String debugLevel)
        {
            // The null case covers a matching DebugFile with no DebugLevel value, and it is shown
            // at the same 255 the Activate button writes.
            if (debugLevel == null)
            {
                nudLevelSP.Value = 255;
                txtStatusSP.Text = "Activated (level=255)";
            }
            else
            {
                // "0" would fall below the box's Minimum of 1 and throw, which is why the
                // constructor sends "0" to desactivateSP instead.
                nudLevelSP.Value = Decimal.Parse(debugLevel);
                txtStatusSP.Text = "Activated (level=" + debugLevel + ")";
            }
            btnActivateSP.Visible = false;
            btnDesactivateSP.Visible = true;
            btnChangeSP.Visible = true;
            lbLevelSP.Visible = true;
            nudLevelSP.Visible = true;
            return;
        }

        /// <summary>
        /// The SpringProx handlers mirror the SpringCard ones: both keys get the same file and
        /// level.
        /// </summary>
        private void btnActivateSP_Click(object sender, System.EventArgs e)
        {
            // The old SpringProx key is written first and the new one second, each with the
            // springprox log path.
            Registry.CreateNewKey((int)RegistryRoot.HKEY_LOCAL_MACHINE, RegKeyPASpringProx);
            Registry.WriteValue((int)RegistryRoot.HKEY_LOCAL_MACHINE, RegKeyPASpringProx, "DebugFile", "\\temp\\springprox.log");
            Registry.WriteValue((int)RegistryRoot.HKEY_LOCAL_MACHINE, RegKeyPASpringProx, "DebugLevel", "255");
            Registry.CreateNewKey((int)RegistryRoot.HKEY_LOCAL_MACHINE, RegKeySCSpringProx);
            Registry.WriteValue((int)RegistryRoot.HKEY_LOCAL_MACHINE, RegKeySCSpringProx, "DebugFile", "\\temp\\springprox.log");
            Registry.WriteValue((int)RegistryRoot.HKEY_LOCAL_MACHINE, RegKeySCSpringProx, "DebugLevel", "255");
            // The helper runs only after all registry writes have returned.
            activateSP("255");
        }

        /// <summary>
        /// Keeps DebugFile in both SpringProx keys and sets DebugLevel to "0", the pair the
        /// constructor reads back as off, and then updates only the controls.
        /// </summary>
        private void btnDesactivateSP_Click(object sender, System.EventArgs e)
        {
            Registry.CreateNewKey((int)RegistryRoot.HKEY_LOCAL_MACHINE, RegKeyPASpringProx);
            Registry.WriteValue((int)RegistryRoot.HKEY_LOCAL_MACHINE, RegKeyPASpringProx, "DebugFile", "\\temp\\springprox.log");
            Registry.WriteValue((int)RegistryRoot.HKEY_LOCAL_MACHINE, RegKeyPASpringProx, "DebugLevel", "0");
            Registry.CreateNewKey((int)RegistryRoot.HKEY_LOCAL_MACHINE, RegKeySCSpringProx);
            Registry.WriteValue((int)RegistryRoot.HKEY_LOCAL_MACHINE, RegKeySCSpringProx, "DebugFile", "\\temp\\springprox.log");
            Registry.WriteValue((int)RegistryRoot.HKEY_LOCAL_MACHINE, RegKeySCSpringProx, "DebugLevel", "0");
            desactivateSP();
        }

        /// <summary>
        /// The level comes from nudLevelSP, so it stays within 1 to 255 and never writes the "0"
        /// off value.
        /// </summary>
        private void btnChangeSP_Click(object sender, System.EventArgs e)
        {
            Registry.CreateNewKey((int)RegistryRoot.HKEY_LOCAL_MACHINE, RegKeyPASpringProx);
            Registry.WriteValue((int)RegistryRoot.HKEY_LOCAL_MACHINE, RegKeyPASpringProx, "DebugFile", "\\temp\\springprox.log");
            // The value is written as the box's decimal text; for example 7 becomes "7", which
            // Decimal.Parse reads back on the next start.
            Registry.WriteValue((int)RegistryRoot.HKEY_LOCAL_MACHINE, RegKeyPASpringProx, "DebugLevel", nudLevelSP.Value.ToString());
            Registry.CreateNewKey((int)RegistryRoot.HKEY_LOCAL_MACHINE, RegKeySCSpringProx);
            Registry.WriteValue((int)RegistryRoot.HKEY_LOCAL_MACHINE, RegKeySCSpringProx, "DebugFile", "\\temp\\springprox.log");
            Registry.WriteValue((int)RegistryRoot.HKEY_LOCAL_MACHINE, RegKeySCSpringProx, "DebugLevel", nudLevelSP.Value.ToString());
            // The status is rebuilt from the same box value that was just stored in both keys.
            txtStatusSP.Text = "Activated (level=" + nudLevelSP.Value.ToString() + ")";
        }

        /// <summary>
        /// The DLL next to the application is preferred over the copy in the Windows folder. If
        /// neither is found, the version and reader rows are hidden and no library call is made.
        /// </summary>
        private void getInformationSC()
        {
            // The context starts at 0 and is still passed to ErrorToString when version reading
            // fails before any context exists.
            UInt32 SCardContext = 0;

            // The application-folder copy is checked first, and that full path is what the
            // location box shows when it exists.
            if (!System.IO.File.Exists(String.Format(@"{0}\springcard.dll", Tools.GetApplicationPath())))
            {
                // This fallback is only tried when the application-folder copy is missing.
                if (!System.IO.File.Exists(@"Windows\springcard.dll"))
                {
                    txtLocSC.Text = "SpringCard DLL not found";
                    lbVerSC.Visible = false;
                    txtVerSC.Visible = false;
                    lbReaderSC.Visible = false;
                    txtReaderSC.Visible = false;
                    // An early return leaves the version and reader texts from any earlier call in
                    // place, just hidden.
                    return;

                }
                else
                    txtLocSC.Text = @"\Windows\springcard.dll";
            }
            else
                txtLocSC.Text = String.Format(@"{0}\springcard.dll", Tools.GetApplicationPath());

            // These rows are made visible again because an earlier call may have hidden them when
            // the DLL was missing.
            lbVerSC.Visible = true;
            txtVerSC.Visible = true;
            lbReaderSC.Visible = true;
            txtReaderSC.Visible = true;

            // The version box is cleared here because the loop below appends to it.
            txtVerSC.Text = "";
            // The buffer size matches the 255 passed to GetLibrary and the loop limit below.
            char[] szVersion = new char[255];

            // The version is returned as a character buffer of at most 255 chars. The loop below
            // copies it until the first NUL character.
            UInt32 result = SCARD.GetLibrary(szVersion, 255);
            // Only on success is the buffer read; otherwise the library's text for the error code
            // is shown instead.
            if (result == SCARD.SCARD_S_SUCCESS)
            {
                // If no NUL is found, all 255 characters are copied.
                for (int i = 0; i < 255; i++)
                {
                    if (szVersion[i] == 0) break;
                    // For example, a buffer holding '1','.','2',NUL gives the text "1.2" after
                    // three passes.
                    txtVerSC.Text += String.Format("{0}", szVersion[i]);
                }
            }
            else
                txtVerSC.Text = SCARD.ErrorToString(SCardContext, result);


            // A context is needed to list readers. Only the first reader in the multi-string is
            // shown.
            result = SCARD.EstablishContext(SCARD.SCARD_SCOPE_SYSTEM, null, null, ref SCardContext);
            // ListReaders is only attempted when a context was established.
            if (result == SCARD.SCARD_S_SUCCESS)
            {
                // The 1024 passed in the length matches this buffer's size in characters.
                char[] mszReaders = new char[1024];
                // The length goes in by reference, so the call can report back through it.
                UInt32 mszReadersLength = 1024;
                result = SCARD.ListReaders(SCardContext, null, mszReaders, ref mszReadersLength);
                if (result == SCARD.SCARD_S_SUCCESS)
                {
                    // Index 0 picks the first name in the list; null means there was no first
                    // item.
                    String szReader = SCARD.MultiStringItem(SCardContext, mszReaders, 0);
                    if (szReader != null)
                    {
                        // Only a found reader name is shown; every other outcome falls through to
                        // the error text below.
                        txtReaderSC.Text = szReader;
                        // The context is released on the success path before returning. The other
                        // paths release it further down.
                        SCARD.ReleaseContext(SCardContext);
                        return;
                    }
                }
            }
            // This is reached after a failed EstablishContext, a failed ListReaders, or an empty
            // reader list, and in each case the context is released.
            SCARD.ReleaseContext(SCardContext);
            // The shown text comes from whichever result was stored last; after an empty list that
            // is the success code of ListReaders.
            txtReaderSC.Text = SCARD.ErrorToString(SCardContext, result);
            return;
        }

        /// <summary>
        /// Re-runs the SpringCard probe on demand, refreshing location, version and reader without
        /// touching the registry or debug controls.
        /// </summary>
        private void btnInfoSC_Click(object sender, System.EventArgs e)
        {
            // The cursor is shown explicitly before the wait cursor is set. The info call blocks
            // the UI thread while it talks to the reader.
            System.Windows.Forms.Cursor.Show();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            getInformationSC();
            // The default cursor comes back only after the probe has returned.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// The DLL next to the application is preferred over the Windows folder copy. A missing DLL
        /// hides the version and reader rows and skips every SPROX call.
        /// </summary>
        private void getInformationSP()
        {
            // The same search order as the SpringCard probe applies: application folder first,
            // then the Windows folder.
            if (!System.IO.File.Exists(String.Format(@"{0}\springprox.dll", Tools.GetApplicationPath())))
            {
                if (!System.IO.File.Exists(@"Windows\springprox.dll"))
                {
                    txtLocSP.Text = "SpringProx DLL not found";
                    lbVerSP.Visible = false;
                    txtVerSP.Visible = false;
                    lbReaderSP.Visible = false;
                    txtReaderSP.Visible = false;
                    // Returning here skips every SPROX call, so no reader is opened when the DLL
                    // is absent.
                    return;
                }
                else
                    txtLocSP.Text = @"\Windows\springprox.dll";
            }
            else
                txtLocSP.Text = String.Format(@"{0}\springprox.dll", Tools.GetApplicationPath());

            // This library returns the version as a string directly, so no buffer or NUL scan is
            // needed, unlike the SpringCard path.
            txtVerSP.Text = SPROX.GetLibrary();
            lbVerSP.Visible = true;
            txtVerSP.Visible = true;
            lbReaderSP.Visible = true;
            txtReaderSP.Visible = true;

            // A null argument is passed to ReaderOpen. A non-zero return is an error code, and
            // that code is shown as text in place of the firmware.
            Int16 r = SPROX.ReaderOpen(null);
            // Zero is the only value treated as success; any other value is passed to
            // GetErrorMessage.
            if (r == 0)
            {
                txtReaderSP.Text = SPROX.ReaderGetFirmware();
                lbReaderSP.Visible = true;
                txtReaderSP.Visible = true;
            }
            else
                txtReaderSP.Text = SPROX.GetErrorMessage(r);

            // ReaderClose runs whether or not ReaderOpen succeeded.
            SPROX.ReaderClose();
        }

        /// <summary>
        /// Re-runs the SpringProx probe on demand, which opens and closes the reader again and
        /// updates the location, version and reader rows.
        /// </summary>
        private void btnInfoSP_Click(object sender, System.EventArgs e)
        {
            // The cursor is shown explicitly before the wait cursor is set, because the info call
            // blocks the UI thread.
            System.Windows.Forms.Cursor.Show();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            getInformationSP();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Contained components are only disposed on an explicit Dispose, not when called from
            // a finalizer.
            if (disposing)
            {
                // The null check skips the dispose when no component container was created.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base form's Dispose always runs, whether or not the container was disposed
            // above.
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Forms

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fMain));
            this.tabProduct = new System.Windows.Forms.TabControl();
            this.pgSpringProx = new System.Windows.Forms.TabPage();
            this.txtLocSP = new System.Windows.Forms.TextBox();
            this.txtVerSP = new System.Windows.Forms.TextBox();
            this.txtReaderSP = new System.Windows.Forms.TextBox();
            this.txtPathSP = new System.Windows.Forms.TextBox();
            this.txtStatusSP = new System.Windows.Forms.TextBox();
            this.lbReaderSP = new System.Windows.Forms.Label();
            this.lbVerSP = new System.Windows.Forms.Label();
            this.lbLocSP = new System.Windows.Forms.Label();
            this.btnInfoSP = new System.Windows.Forms.Button();
            this.brandedSP = new System.Windows.Forms.PictureBox();
            this.headerSP = new System.Windows.Forms.PictureBox();
            this.btnDesactivateSP = new System.Windows.Forms.Button();
            this.btnActivateSP = new System.Windows.Forms.Button();
            this.nudLevelSP = new System.Windows.Forms.NumericUpDown();
            this.lbLevelSP = new System.Windows.Forms.Label();
            this.lbPathSP = new System.Windows.Forms.Label();
            this.lbStatusSP = new System.Windows.Forms.Label();
            this.btnChangeSP = new System.Windows.Forms.Button();
            this.backgroundSP = new System.Windows.Forms.PictureBox();
            this.pgSpringCard = new System.Windows.Forms.TabPage();
            this.txtPathSC = new System.Windows.Forms.TextBox();
            this.txtStatusSC = new System.Windows.Forms.TextBox();
            this.txtLocSC = new System.Windows.Forms.TextBox();
            this.txtVerSC = new System.Windows.Forms.TextBox();
            this.txtReaderSC = new System.Windows.Forms.TextBox();
            this.lbReaderSC = new System.Windows.Forms.Label();
            this.lbVerSC = new System.Windows.Forms.Label();
            this.lbLocSC = new System.Windows.Forms.Label();
            this.btnInfoSC = new System.Windows.Forms.Button();
            this.btnDesactivateSC = new System.Windows.Forms.Button();
            this.btnActivateSC = new System.Windows.Forms.Button();
            this.nudLevelSC = new System.Windows.Forms.NumericUpDown();
            this.lbLevelSC = new System.Windows.Forms.Label();
            this.lbPathSC = new System.Windows.Forms.Label();
            this.lbStatusSC = new System.Windows.Forms.Label();
            this.btnChangeSC = new System.Windows.Forms.Button();
            this.brandedSC = new System.Windows.Forms.PictureBox();
            this.headerSC = new System.Windows.Forms.PictureBox();
            this.backgroundSC = new System.Windows.Forms.PictureBox();
            this.tabProduct.SuspendLayout();
            this.pgSpringProx.SuspendLayout();
            this.pgSpringCard.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabProduct
            // 
            this.tabProduct.Controls.Add(this.pgSpringProx);
            this.tabProduct.Controls.Add(this.pgSpringCard);
            this.tabProduct.Location = new System.Drawing.Point(0, 0);
            this.tabProduct.Name = "tabProduct";
            this.tabProduct.SelectedIndex = 0;
            this.tabProduct.Size = new System.Drawing.Size(240, 265);
            this.tabProduct.TabIndex = 0;
            // 
            // pgSpringProx
            // 
            this.pgSpringProx.Controls.Add(this.txtLocSP);
            this.pgSpringProx.Controls.Add(this.txtVerSP);
            this.pgSpringProx.Controls.Add(this.txtReaderSP);
            this.pgSpringProx.Controls.Add(this.txtPathSP);
            this.pgSpringProx.Controls.Add(this.txtStatusSP);
            this.pgSpringProx.Controls.Add(this.lbReaderSP);
            this.pgSpringProx.Controls.Add(this.lbVerSP);
            this.pgSpringProx.Controls.Add(this.lbLocSP);
            this.pgSpringProx.Controls.Add(this.btnInfoSP);
            this.pgSpringProx.Controls.Add(this.brandedSP);
            this.pgSpringProx.Controls.Add(this.headerSP);
            this.pgSpringProx.Controls.Add(this.btnDesactivateSP);
            this.pgSpringProx.Controls.Add(this.btnActivateSP);
            this.pgSpringProx.Controls.Add(this.nudLevelSP);
            this.pgSpringProx.Controls.Add(this.lbLevelSP);
            this.pgSpringProx.Controls.Add(this.lbPathSP);
            this.pgSpringProx.Controls.Add(this.lbStatusSP);
            this.pgSpringProx.Controls.Add(this.btnChangeSP);
            this.pgSpringProx.Controls.Add(this.backgroundSP);
            this.pgSpringProx.Location = new System.Drawing.Point(0, 0);
            this.pgSpringProx.Name = "pgSpringProx";
            this.pgSpringProx.Size = new System.Drawing.Size(240, 242);
            this.pgSpringProx.Text = "SpringProx";
            // 
            // txtLocSP
            // 
            this.txtLocSP.BackColor = System.Drawing.Color.White;
            this.txtLocSP.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLocSP.Location = new System.Drawing.Point(3, 48);
            this.txtLocSP.Name = "txtLocSP";
            this.txtLocSP.ReadOnly = true;
            this.txtLocSP.Size = new System.Drawing.Size(230, 21);
            this.txtLocSP.TabIndex = 97;
            this.txtLocSP.Text = "...";
            // 
            // txtVerSP
            // 
            this.txtVerSP.BackColor = System.Drawing.Color.White;
            this.txtVerSP.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtVerSP.Location = new System.Drawing.Point(3, 81);
            this.txtVerSP.Name = "txtVerSP";
            this.txtVerSP.ReadOnly = true;
            this.txtVerSP.Size = new System.Drawing.Size(230, 21);
            this.txtVerSP.TabIndex = 96;
            this.txtVerSP.Text = "...";
            // 
            // txtReaderSP
            // 
            this.txtReaderSP.BackColor = System.Drawing.Color.White;
            this.txtReaderSP.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtReaderSP.Location = new System.Drawing.Point(3, 114);
            this.txtReaderSP.Name = "txtReaderSP";
            this.txtReaderSP.ReadOnly = true;
            this.txtReaderSP.Size = new System.Drawing.Size(230, 21);
            this.txtReaderSP.TabIndex = 95;
            this.txtReaderSP.Text = "...";
            // 
            // txtPathSP
            // 
            this.txtPathSP.BackColor = System.Drawing.Color.White;
            this.txtPathSP.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPathSP.Location = new System.Drawing.Point(99, 152);
            this.txtPathSP.Name = "txtPathSP";
            this.txtPathSP.ReadOnly = true;
            this.txtPathSP.Size = new System.Drawing.Size(134, 21);
            this.txtPathSP.TabIndex = 85;
            this.txtPathSP.Text = "\\temp\\springprox.log";
            // 
            // txtStatusSP
            // 
            this.txtStatusSP.BackColor = System.Drawing.Color.White;
            this.txtStatusSP.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtStatusSP.Location = new System.Drawing.Point(3, 223);
            this.txtStatusSP.Name = "txtStatusSP";
            this.txtStatusSP.ReadOnly = true;
            this.txtStatusSP.Size = new System.Drawing.Size(157, 21);
            this.txtStatusSP.TabIndex = 84;
            this.txtStatusSP.Text = "...";
            // 
            // lbReaderSP
            // 
            this.lbReaderSP.Location = new System.Drawing.Point(3, 99);
            this.lbReaderSP.Name = "lbReaderSP";
            this.lbReaderSP.Size = new System.Drawing.Size(121, 17);
            this.lbReaderSP.Text = "Reader Information :";
            this.lbReaderSP.Visible = false;
            // 
            // lbVerSP
            // 
            this.lbVerSP.Location = new System.Drawing.Point(3, 66);
            this.lbVerSP.Name = "lbVerSP";
            this.lbVerSP.Size = new System.Drawing.Size(150, 17);
            this.lbVerSP.Text = "Version of springprox.dll :";
            this.lbVerSP.Visible = false;
            // 
            // lbLocSP
            // 
            this.lbLocSP.Location = new System.Drawing.Point(3, 33);
            this.lbLocSP.Name = "lbLocSP";
            this.lbLocSP.Size = new System.Drawing.Size(234, 17);
            this.lbLocSP.Text = "Location of springprox.dll :";
            // 
            // btnInfoSP
            // 
            this.btnInfoSP.Location = new System.Drawing.Point(50, 133);
            this.btnInfoSP.Name = "btnInfoSP";
            this.btnInfoSP.Size = new System.Drawing.Size(131, 16);
            this.btnInfoSP.TabIndex = 57;
            this.btnInfoSP.Text = "Get Information";
            this.btnInfoSP.Click += new System.EventHandler(this.btnInfoSP_Click);
            // 
            // brandedSP
            // 
            this.brandedSP.Image = ((System.Drawing.Image)(resources.GetObject("brandedSP.Image")));
            this.brandedSP.Location = new System.Drawing.Point(166, 208);
            this.brandedSP.Name = "brandedSP";
            this.brandedSP.Size = new System.Drawing.Size(67, 30);
            // 
            // headerSP
            // 
            this.headerSP.Image = ((System.Drawing.Image)(resources.GetObject("headerSP.Image")));
            this.headerSP.Location = new System.Drawing.Point(0, 0);
            this.headerSP.Name = "headerSP";
            this.headerSP.Size = new System.Drawing.Size(240, 30);
            // 
            // btnDesactivateSP
            // 
            this.btnDesactivateSP.Location = new System.Drawing.Point(50, 191);
            this.btnDesactivateSP.Name = "btnDesactivateSP";
            this.btnDesactivateSP.Size = new System.Drawing.Size(131, 16);
            this.btnDesactivateSP.TabIndex = 20;
            this.btnDesactivateSP.Text = "Desactivate Debug";
            this.btnDesactivateSP.Click += new System.EventHandler(this.btnDesactivateSP_Click);
            // 
            // btnActivateSP
            // 
            this.btnActivateSP.Location = new System.Drawing.Point(50, 182);
            this.btnActivateSP.Name = "btnActivateSP";
            this.btnActivateSP.Size = new System.Drawing.Size(131, 16);
            this.btnActivateSP.TabIndex = 19;
            this.btnActivateSP.Text = "Activate Debug";
            this.btnActivateSP.Click += new System.EventHandler(this.btnActivateSP_Click);
            // 
            // nudLevelSP
            // 
            this.nudLevelSP.Location = new System.Drawing.Point(85, 168);
            this.nudLevelSP.Maximum = new System.Decimal(new int[] {
                                                                       255,
                                                                       0,
                                                                       0,
                                                                       0});
            this.nudLevelSP.Minimum = new System.Decimal(new int[] {
                                                                       1,
                                                                       0,
                                                                       0,
                                                                       0});
            this.nudLevelSP.Name = "nudLevelSP";
            this.nudLevelSP.Size = new System.Drawing.Size(57, 22);
            this.nudLevelSP.TabIndex = 18;
            this.nudLevelSP.Value = new System.Decimal(new int[] {
                                                                     1,
                                                                     0,
                                                                     0,
                                                                     0});
            // 
            // lbLevelSP
            // 
            this.lbLevelSP.Location = new System.Drawing.Point(3, 171);
            this.lbLevelSP.Name = "lbLevelSP";
            this.lbLevelSP.Size = new System.Drawing.Size(81, 16);
            this.lbLevelSP.Text = "Debug Level :";
            // 
            // lbPathSP
            // 
            this.lbPathSP.Location = new System.Drawing.Point(3, 152);
            this.lbPathSP.Name = "lbPathSP";
            this.lbPathSP.Size = new System.Drawing.Size(100, 16);
            this.lbPathSP.Text = "Debug File path :";
            // 
            // lbStatusSP
            // 
            this.lbStatusSP.Location = new System.Drawing.Point(3, 208);
            this.lbStatusSP.Name = "lbStatusSP";
            this.lbStatusSP.Size = new System.Drawing.Size(141, 16);
            this.lbStatusSP.Text = "Current Status Registry :";
            // 
            // btnChangeSP
            // 
            this.btnChangeSP.Location = new System.Drawing.Point(144, 171);
            this.btnChangeSP.Name = "btnChangeSP";
            this.btnChangeSP.Size = new System.Drawing.Size(89, 16);
            this.btnChangeSP.TabIndex = 13;
            this.btnChangeSP.Text = "Change Level";
            this.btnChangeSP.Click += new System.EventHandler(this.btnChangeSP_Click);
            // 
            // backgroundSP
            // 
            this.backgroundSP.Image = ((System.Drawing.Image)(resources.GetObject("backgroundSP.Image")));
            this.backgroundSP.Location = new System.Drawing.Point(0, -13);
            this.backgroundSP.Name = "backgroundSP";
            this.backgroundSP.Size = new System.Drawing.Size(240, 255);
            // 
            // pgSpringCard
            // 
            this.pgSpringCard.Controls.Add(this.txtPathSC);
            this.pgSpringCard.Controls.Add(this.txtStatusSC);
            this.pgSpringCard.Controls.Add(this.txtLocSC);
            this.pgSpringCard.Controls.Add(this.txtVerSC);
            this.pgSpringCard.Controls.Add(this.txtReaderSC);
            this.pgSpringCard.Controls.Add(this.lbReaderSC);
            this.pgSpringCard.Controls.Add(this.lbVerSC);
            this.pgSpringCard.Controls.Add(this.lbLocSC);
            this.pgSpringCard.Controls.Add(this.btnInfoSC);
            this.pgSpringCard.Controls.Add(this.btnDesactivateSC);
            this.pgSpringCard.Controls.Add(this.btnActivateSC);
            this.pgSpringCard.Controls.Add(this.nudLevelSC);
            this.pgSpringCard.Controls.Add(this.lbLevelSC);
            this.pgSpringCard.Controls.Add(this.lbPathSC);
            this.pgSpringCard.Controls.Add(this.lbStatusSC);
            this.pgSpringCard.Controls.Add(this.btnChangeSC);
            this.pgSpringCard.Controls.Add(this.brandedSC);
            this.pgSpringCard.Controls.Add(this.headerSC);
            this.pgSpringCard.Controls.Add(this.backgroundSC);
            this.pgSpringCard.Location = new System.Drawing.Point(0, 0);
            this.pgSpringCard.Name = "pgSpringCard";
            this.pgSpringCard.Size = new System.Drawing.Size(240, 242);
            this.pgSpringCard.Text = "SpringCard";
            // 
            // txtPathSC
            // 
            this.txtPathSC.BackColor = System.Drawing.Color.White;
            this.txtPathSC.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPathSC.Location = new System.Drawing.Point(99, 152);
            this.txtPathSC.Name = "txtPathSC";
            this.txtPathSC.ReadOnly = true;
            this.txtPathSC.Size = new System.Drawing.Size(134, 21);
            this.txtPathSC.TabIndex = 84;
            this.txtPathSC.Text = "\\temp\\springcard.log";
            // 
            // txtStatusSC
            // 
            this.txtStatusSC.BackColor = System.Drawing.Color.White;
            this.txtStatusSC.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtStatusSC.Location = new System.Drawing.Point(3, 223);
            this.txtStatusSC.Name = "txtStatusSC";
            this.txtStatusSC.ReadOnly = true;
            this.txtStatusSC.Size = new System.Drawing.Size(157, 21);
            this.txtStatusSC.TabIndex = 83;
            this.txtStatusSC.Text = "...";
            // 
            // txtLocSC
            // 
            this.txtLocSC.BackColor = System.Drawing.Color.White;
            this.txtLocSC.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLocSC.Location = new System.Drawing.Point(3, 48);
            this.txtLocSC.Name = "txtLocSC";
            this.txtLocSC.ReadOnly = true;
            this.txtLocSC.Size = new System.Drawing.Size(230, 21);
            this.txtLocSC.TabIndex = 82;
            this.txtLocSC.Text = "...";
            // 
            // txtVerSC
            // 
            this.txtVerSC.BackColor = System.Drawing.Color.White;
            this.txtVerSC.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtVerSC.Location = new System.Drawing.Point(3, 81);
            this.txtVerSC.Name = "txtVerSC";
            this.txtVerSC.ReadOnly = true;
            this.txtVerSC.Size = new System.Drawing.Size(230, 21);
            this.txtVerSC.TabIndex = 81;
            this.txtVerSC.Text = "...";
            // 
            // txtReaderSC
            // 
            this.txtReaderSC.BackColor = System.Drawing.Color.White;
            this.txtReaderSC.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtReaderSC.Location = new System.Drawing.Point(3, 114);
            this.txtReaderSC.Name = "txtReaderSC";
            this.txtReaderSC.ReadOnly = true;
            this.txtReaderSC.Size = new System.Drawing.Size(230, 21);
            this.txtReaderSC.TabIndex = 80;
            this.txtReaderSC.Text = "...";
            // 
            // lbReaderSC
            // 
            this.lbReaderSC.Location = new System.Drawing.Point(3, 99);
            this.lbReaderSC.Name = "lbReaderSC";
            this.lbReaderSC.Size = new System.Drawing.Size(121, 17);
            this.lbReaderSC.Text = "Reader Information :";
            this.lbReaderSC.Visible = false;
            // 
            // lbVerSC
            // 
            this.lbVerSC.Location = new System.Drawing.Point(3, 66);
            this.lbVerSC.Name = "lbVerSC";
            this.lbVerSC.Size = new System.Drawing.Size(150, 17);
            this.lbVerSC.Text = "Version of springcard.dll :";
            this.lbVerSC.Visible = false;
            // 
            // lbLocSC
            // 
            this.lbLocSC.Location = new System.Drawing.Point(3, 33);
            this.lbLocSC.Name = "lbLocSC";
            this.lbLocSC.Size = new System.Drawing.Size(234, 17);
            this.lbLocSC.Text = "Location of springcard.dll :";
            // 
            // btnInfoSC
            // 
            this.btnInfoSC.Location = new System.Drawing.Point(50, 133);
            this.btnInfoSC.Name = "btnInfoSC";
            this.btnInfoSC.Size = new System.Drawing.Size(131, 16);
            this.btnInfoSC.TabIndex = 73;
            this.btnInfoSC.Text = "Get Information";
            this.btnInfoSC.Click += new System.EventHandler(this.btnInfoSC_Click);
            // 
            // btnDesactivateSC
            // 
            this.btnDesactivateSC.Location = new System.Drawing.Point(50, 191);
            this.btnDesactivateSC.Name = "btnDesactivateSC";
            this.btnDesactivateSC.Size = new System.Drawing.Size(131, 16);
            this.btnDesactivateSC.TabIndex = 65;
            this.btnDesactivateSC.Text = "Desactivate Debug";
            this.btnDesactivateSC.Click += new System.EventHandler(this.btnDesactivateSC_Click);
            // 
            // btnActivateSC
            // 
            this.btnActivateSC.Location = new System.Drawing.Point(50, 182);
            this.btnActivateSC.Name = "btnActivateSC";
            this.btnActivateSC.Size = new System.Drawing.Size(131, 16);
            this.btnActivateSC.TabIndex = 64;
            this.btnActivateSC.Text = "Activate Debug";
            this.btnActivateSC.Click += new System.EventHandler(this.btnActivateSC_Click);
            // 
            // nudLevelSC
            // 
            this.nudLevelSC.Location = new System.Drawing.Point(80, 168);
            this.nudLevelSC.Maximum = new System.Decimal(new int[] {
                                                                       255,
                                                                       0,
                                                                       0,
                                                                       0});
            this.nudLevelSC.Minimum = new System.Decimal(new int[] {
                                                                       1,
                                                                       0,
                                                                       0,
                                                                       0});
            this.nudLevelSC.Name = "nudLevelSC";
            this.nudLevelSC.Size = new System.Drawing.Size(62, 22);
            this.nudLevelSC.TabIndex = 63;
            this.nudLevelSC.Value = new System.Decimal(new int[] {
                                                                     1,
                                                                     0,
                                                                     0,
                                                                     0});
            // 
            // lbLevelSC
            // 
            this.lbLevelSC.Location = new System.Drawing.Point(3, 171);
            this.lbLevelSC.Name = "lbLevelSC";
            this.lbLevelSC.Size = new System.Drawing.Size(81, 16);
            this.lbLevelSC.Text = "Debug Level :";
            // 
            // lbPathSC
            // 
            this.lbPathSC.Location = new System.Drawing.Point(3, 152);
            this.lbPathSC.Name = "lbPathSC";
            this.lbPathSC.Size = new System.Drawing.Size(100, 16);
            this.lbPathSC.Text = "Debug File path :";
            // 
            // lbStatusSC
            // 
            this.lbStatusSC.Location = new System.Drawing.Point(3, 208);
            this.lbStatusSC.Name = "lbStatusSC";
            this.lbStatusSC.Size = new System.Drawing.Size(141, 16);
            this.lbStatusSC.Text = "Current Status Registry :";
            // 
            // btnChangeSC
            // 
            this.btnChangeSC.Location = new System.Drawing.Point(144, 171);
            this.btnChangeSC.Name = "btnChangeSC";
            this.btnChangeSC.Size = new System.Drawing.Size(89, 16);
            this.btnChangeSC.TabIndex = 62;
            this.btnChangeSC.Text = "Change Level";
            this.btnChangeSC.Click += new System.EventHandler(this.btnChangeSC_Click);
            // 
            // brandedSC
            // 
            this.brandedSC.Image = ((System.Drawing.Image)(resources.GetObject("brandedSC.Image")));
            this.brandedSC.Location = new System.Drawing.Point(166, 208);
            this.brandedSC.Name = "brandedSC";
            this.brandedSC.Size = new System.Drawing.Size(67, 30);
            // 
            // headerSC
            // 
            this.headerSC.Image = ((System.Drawing.Image)(resources.GetObject("headerSC.Image")));
            this.headerSC.Location = new System.Drawing.Point(0, 0);
            this.headerSC.Name = "headerSC";
            this.headerSC.Size = new System.Drawing.Size(240, 30);
            // 
            // backgroundSC
            // 
            this.backgroundSC.Image = ((System.Drawing.Image)(resources.GetObject("backgroundSC.Image")));
            this.backgroundSC.Location = new System.Drawing.Point(0, -13);
            this.backgroundSC.Name = "backgroundSC";
            this.backgroundSC.Size = new System.Drawing.Size(240, 255);
            // 
            // fMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.Controls.Add(this.tabProduct);
            this.MinimizeBox = false;
            this.Name = "fMain";
            this.Text = "SC82WP";
            this.tabProduct.ResumeLayout(false);
            this.pgSpringProx.ResumeLayout(false);
            this.pgSpringCard.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
