/*
 * Edits a key-binding file named input.settings, whose path is kept in the static Settings class,
 * in four ways. Quick Add inserts one key=(Action=...) line under chosen sections. The patcher
 * merges a patch text file into the file. Create a Patch builds such a patch in memory and saves
 * it, and Other Tools rewrites the file from default.ini. default.ini, read from the working
 * directory, supplies the section headers (lines starting with "[") that both list boxes offer and
 * that the patcher accepts. Settings values are loaded in MetroWindow_Loaded and reloaded whenever
 * the settings flyout finishes closing.
 */
using MahApps.Metro.Controls;
using MahApps.Metro.Controls.Dialogs;
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.IO;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Reflection;

namespace w3InputSettingsPatcher
{
    public partial class MainWindow : MetroWindow
    {
        /// <summary>
        /// Maps a section header line, exactly as it appears in default.ini, to the binding lines
        /// added to the patch under construction. It lives for the whole window and the shown code
        /// never clears it, so bindings keep piling up across several patch saves.
        /// </summary>
        private Dictionary<string, List<string>> forPatchData = new Dictionary<string, List<string>>();


        public MainWindow()
        {
            InitializeComponent();
            // Work that depends on Settings or on other controls runs later, in
            // MetroWindow_Loaded.
            OnLoadSetup();
        }

        #region Setup
        private void OnLoadSetup()
        {
            
        }

        private void CheckForSettings()
        {
            // Called first in MetroWindow_Loaded, so the steps after it read the Settings fields
            // that this call prepares.
            Settings.UpdateSettings();
        }

        /// <summary>
        /// Collects every default.ini line starting with "[" verbatim, trailing text included, as a
        /// section. Example: lines "[A]", "IK_W=(Action=X)", "[B]" give two sections and the header
        /// "Select from 2 available sections". If default.ini is missing, an error dialog is shown
        /// and the window closes once it is dismissed.
        /// </summary>
        private async void FillUpSectionsListBox()
        {
            string defaultIniPath = "default.ini";
            if (File.Exists(defaultIniPath))
            {
                var sections = new List<string>();

                foreach (string line in File.ReadAllLines(defaultIniPath))
                {
                    // The check is not trimmed, so a header with leading whitespace is not counted
                    // as a section.
                    if (line.StartsWith("["))
                    {
                        sections.Add(line);
                    }
                }

                
                // Both list boxes are bound to the same List instance, so they always offer
                // identical sections.
                listSelectSections.ItemsSource = sections;
                UpdategrpBoxavailableSections(sections.Count.ToString());

                listSelectSectionsCreatePatch.ItemsSource = sections;
                UpdategrpBoxavailableSectionsCreatePatch(sections.Count.ToString());
                return;
            }
            else
            {
                await this.ShowMessageAsync("Fatal Error", "Can't find the file default.ini witch is required for the app to work.");
                Close();
            }
        }

        /// <summary>
        /// Does anything only when the stored path does not exist. A "yes" probes one fixed
        /// subfolder of the Personal (Documents) folder. A "no", or a failed probe, opens the
        /// settings flyout instead.
        /// </summary>
        private async void TryToFindInputFile()
        {
            if (File.Exists(Settings.optionInputsPointer) == false)
            {
                var dialogSettings = new MetroDialogSettings
                {
                    AffirmativeButtonText = "Yes",
                    NegativeButtonText = "No",
                    ColorScheme = MetroDialogColorScheme.Inverted
                };

                var answer = await this.ShowMessageAsync("Should I Look For input.settings?", "If you say yes the program will look for input.settings in the documents folder.\nIf you say no you can manually point to it later in the options window.", MessageDialogStyle.AffirmativeAndNegative, dialogSettings);

                if (answer == MessageDialogResult.Affirmative)
                {
                    if (File.Exists(string.Format("{0}\\The Witcher 3\\input.settings", Environment.GetFolderPath(System.Environment.SpecialFolder.Personal))))
                    {
                        string pathToInput = string.Format("{0}\\The Witcher 3\\input.settings", Environment.GetFolderPath(System.Environment.SpecialFolder.Personal));

                        // The path is saved under the "[InputSettingsFilePath]" key and also
                        // assigned to the field, so the in-memory value is current without waiting
                        // for a reload.
                        Settings.SetSetting("[InputSettingsFilePath]", pathToInput);
                        Settings.optionInputsPointer = pathToInput;

                    }
                    else
                    {
                        await this.ShowMessageAsync("couldn't find input.setting", "Unfortunally the app was unable to find input.settings in the normal location.\nYou will have to point to it manually.");

                        // Opening the flyout lets the user browse to the file. Its Save and Cancel
                        // buttons only close it when a path that exists is given.
                        SettingsFlyout.IsOpen = true;
                    }
                }
                else
                {
                    SettingsFlyout.IsOpen = true;
                }
            }
        }

        #endregion


        #region The Witcher 3 inputs settings Manager
        /// <summary>
        /// The input is accepted only when the key starts with "IK_" and has more than those three
        /// characters, the action has at least 3 characters, and at least one section is selected.
        /// When sections are selected but the text fails the checks, the "Input Issue" branch runs.
        /// Nothing is written unless the stored input file exists.
        /// </summary>
        private async void btnAddKey_Click(object sender, RoutedEventArgs e)
        {
            if (txtBoxKeyToAssign.Text.StartsWith("IK_") && txtBoxKeyToAssign.Text.Length > 3 && txtBoxActionID.Text.Length >= 3 && listSelectSections.SelectedItems.Count > 0)
            {
                string keyToAssign = txtBoxKeyToAssign.Text;
                string actionToAssign = txtBoxActionID.Text;
                var inputData = new List<string>();
                var userInput = new List<string>();

                // This check must come before the IsReadOnly change, because setting IsReadOnly on
                // a missing file throws.
                if (!File.Exists(Settings.optionInputsPointer))
                {
                    await this.ShowMessageAsync("I Can't Do That", "There needs to be a valid input.settings file set in the options.");
                    return;
                }

                FileInfo file = new FileInfo(Settings.optionInputsPointer);
                // Clears the read-only attribute so that WriteAllLines can overwrite the file.
                file.IsReadOnly = false;

                foreach (string section in listSelectSections.SelectedItems)
                {
                    userInput.Add(section);
                }

                foreach (string line in File.ReadAllLines(Settings.optionInputsPointer))
                {
                    // A line matches only when it equals a selected header exactly. The binding is
                    // inserted right after that header, and existing bindings for the same key
                    // stay in place. Example: key IK_F, action Dodge and header "[A]" give the
                    // entry "[A]\nIK_F=(Action=Dodge)", which is written out as two lines.
                    if (userInput.Contains(line))
                    {
                        inputData.Add(string.Format("{0}\n{1}=(Action={2})", line, keyToAssign, actionToAssign));
                    }
                    else
                    {
                        inputData.Add(line);
                    }
                }

                File.WriteAllLines(Settings.optionInputsPointer, inputData);

                // Read-only is restored only when the option is on. Otherwise the file is left
                // writable.
                if (Settings.optionSetReadOnly)
                {
                    file.IsReadOnly = true;
                }
                
                await this.ShowMessageAsync("Success", "The keybind was successfully added.");
                
            }
            else if (listSelectSections.SelectedItems.Count == 0)
            {
                await this.ShowMessageAsync("Failed - No Sections Selected", "Couldn't add the keybind. You need to select atleast one section.");
            }
            else
            {
                await this.ShowMessageAsync("Failed - Input Issue", "Couldn't add the keybind. Check your input.");
            }

        }

        #endregion


        #region Settings and open Window of stuff
        
        /// <summary>
        /// Reloads the text box from the stored value, so edits that were typed but never saved are
        /// discarded.
        /// </summary>
        private void btnOptions_Click(object sender, RoutedEventArgs e)
        {
            txtBoxDefaultPointer.Text = Settings.optionInputsPointer;
            SettingsFlyout.IsOpen = true;
        }

        private void btnAbout_Click(object sender, RoutedEventArgs e)
        {
            txtAboutInfo.Text = "Made with users and mod makes in mind this app makes setting up keybinds for The Witcher 3 extremely simple.\n\nMade by welreTia";
            AboutFlyout.IsOpen = true;
        }
        #endregion


        #region Patching stuff
        /// <summary>
        /// Only fills the text box. Whether the file exists is checked when Patch is clicked.
        /// </summary>
        private void btnSelectPatchFile_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            openFileDialog.Filter = "W3 Input Settings Patcher Patch (*.txt)|*.txt";
            openFileDialog.RestoreDirectory = true;

            if (openFileDialog.ShowDialog() == true)
            {
                txtBoxPatchFilePointer.Text = openFileDialog.FileName;
            }
        }

        /// <summary>
        /// First gathers the headers from default.ini and reads the whole input file. It then keeps
        /// from the patch only headers known to default.ini plus the IK_ lines under them. Blank
        /// lines, comments, IK_ lines before any header and lines under unknown headers are
        /// dropped. Finally it rebuilds the input file, swapping each matching header for the patch
        /// block(s) of that header. Example: input "[A]", "IK_X=(Action=Old)" with patch "[A]",
        /// "IK_F=(Action=Dodge)", "[Z]", "IK_G=(Action=Y)", where [Z] is not in default.ini, gives
        /// "[A]", "IK_F=(Action=Dodge)", "IK_X=(Action=Old)".
        /// </summary>
        private async void btnPatch_Click(object sender, RoutedEventArgs e)
        {
            string patchFilePointer = txtBoxPatchFilePointer.Text;
            string inputFilePointer = Settings.optionInputsPointer;

            // The backup sits next to the input file with ".bck" appended, and every successful
            // patch run overwrites it.
            string backupPointer = String.Format("{0}.bck", Settings.optionInputsPointer);

            string currentSection = null;
            string keybindAreaStart = null;
            string patchSection = null;
            // Set only by the catch block. The generic error dialog is then shown after the
            // try/catch, according to this flag.
            int failSafe = 0;

            try
            {
                if (File.Exists(patchFilePointer))
                {
                    var userInput = new List<string>();
                    var sectionsInDefault = new List<string>();
                    var myData = new List<string>();
                    var keybindsToApply = new List<string>();

                    // setup input file
                    FileInfo file = new FileInfo(inputFilePointer);
                    // A missing input file makes this setter throw, and the run ends in the
                    // generic error dialog without writing anything.
                    file.IsReadOnly = false;

                    // look in default.ini to see all sections that appear there
                    foreach (string sectionInDefault in File.ReadAllLines("default.ini"))
                    {
                        if (sectionInDefault.StartsWith("["))
                        {
                            sectionsInDefault.Add(sectionInDefault);
                        }
                    }

                    // add my input data to the system
                    foreach (string line in File.ReadAllLines(inputFilePointer))
                    {
                        myData.Add(line);
                    }

                    foreach (string line in File.ReadAllLines(patchFilePointer))
                    {
                        // setsup the current section for the keybinds
                        if (line.StartsWith("["))
                        {
                            // The header must equal a default.ini line exactly. An unknown header
                            // sets currentSection to null, so its IK_ lines are skipped until the
                            // next accepted header.
                            if (sectionsInDefault.Contains(line))
                            {
                                userInput.Add(line);
                                currentSection = line;
                            }
                            else
                            {
                                currentSection = null;
                            }
                        }

                        // Adds the keybind to the list of stuff that has to be actioned
                        if (currentSection != null && line.StartsWith("IK_"))
                        {
                            // userInput ends up holding accepted headers, each followed by its IK_
                            // lines, in patch order.
                            userInput.Add(line);
                        }
                    }

                    foreach (string line in myData)
                    {
                        // Input headers that are absent from the patch, and every non-header line,
                        // pass through the else branch unchanged.
                        if (line.StartsWith("[") && userInput.Contains(line))
                        {
                            keybindAreaStart = line;

                            // Walks the whole accepted patch list for each matching header. Once
                            // patchSection equals the header, lines are copied until the next
                            // header, so the header itself is written first. If the patch repeats
                            // a section header, the header is emitted again along with each of its
                            // blocks.
                            foreach (string patchLine in userInput)
                            {
                                if (patchLine.StartsWith("["))
                                {
                                    patchSection = patchLine;
                                }

                                // keybindAreaStart is not reset between headers in the file.
                                // patchSection starts as null and keeps the last patch header
                                // seen, so the comparison only matches inside the block of the
                                // current header.
                                if (keybindAreaStart == patchSection)
                                {
                                    keybindsToApply.Add(patchLine);
                                }

                            }
                        }
                        else
                        {
                            keybindsToApply.Add(line);
                        }
                    }

                    // The backup is written from the unmodified lines before the input file is
                    // overwritten. If this write throws, the original file stays untouched.
                    File.WriteAllLines(backupPointer, myData);

                    File.WriteAllLines(inputFilePointer, keybindsToApply);

                    if (Settings.optionSetReadOnly)
                    {
                        file.IsReadOnly = true;
                    }

                    // This return skips the flag check, so a success never also shows the error
                    // dialog.
                    await this.ShowMessageAsync("Success!", String.Format("input.settings as been successfully patched in \n{0}.\nA backup of your old file was also created.", inputFilePointer));
                    return;
                }
                else
                {
                    await this.ShowMessageAsync("I Can't Do That", "There needs to be a valid patch file selected.");
                }

            }
            catch
            {
                failSafe = 1;
            }

            if (failSafe == 1)
            {
                await this.ShowMessageAsync("Error 14", "Something didn't go well.\nPlease report this to the author.");
            }
        }
        #endregion


        #region Other Tools
        /// <summary>
        /// This handler is shared by both key boxes and writes to the one that raised it.
        /// Focusing an empty box puts the "IK_" prefix in it; typed text is kept.
        /// </summary>
        private void txtBoxKeyToAssign_GotFocus(object sender, RoutedEventArgs e)
        {
            if (((TextBox)sender).Text == "")
            {
                ((TextBox)sender).Text = "IK_";
            }
        }

        /// <summary>
        /// Pairs with the GotFocus handler: a box left holding only the prefix is emptied again, so
        /// an untouched box does not keep "IK_".
        /// </summary>
        private void txtBoxKeyToAssign_LostFocus(object sender, RoutedEventArgs e)
        {
            if (((TextBox)sender).Text == "IK_")
            {
                ((TextBox)sender).Text = "";
            }
        }
        #endregion


        #region Meh
        /// <summary>
        /// Uses the same index that the settings flyout stores under "[DefaultTab]" through cbxTab.
        /// </summary>
        private void UpdatetabCtrlMs()
        {
            tabCtrlMs.SelectedIndex = Settings.optionDefaultTab;
        }


        public void UpdategrpBoxavailableSections(string sectionsCount)
        {
            grpBoxavailableSections.Header = String.Format("Select from {0} available sections", sectionsCount);
        }

        public void UpdategrpBoxavailableSectionsCreatePatch(string sectionsCount)
        {
            grpBoxavailableSectionsCreatePatch.Header = String.Format("There are {0} available sections", sectionsCount);
        }
        #endregion

        #region QueueToActionForLaterSetup
        /// <summary>
        /// The order matters: settings are loaded first, because the startup tab, the file lookup
        /// and the flyout setup read Settings fields. TryToFindInputFile and FillUpSectionsListBox
        /// are async void and are not awaited.
        /// </summary>
        private void MetroWindow_Loaded(object sender, RoutedEventArgs e)
        {
            CheckForSettings();
            UpdatetabCtrlMs();
            TryToFindInputFile();
            FillUpSectionsListBox();
            SetupSettingsFlyout();

            // FileVersion comes from the file of the executing assembly and is shown in both the
            // status bar and the About flyout.
            var version = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;
            statusVersion.Content = version;
            txtAboutVersion.Text = version;

        }

        /// <summary>
        /// The four names are added in a fixed order, so a combo box index is the number saved
        /// under "[DefaultTab]". The current Settings values are then copied into the flyout
        /// controls, so the flyout opens showing what is stored.
        /// </summary>
        private void SetupSettingsFlyout()
        {
            // Setup the tab stuff
            var tabNames = new List<string>();
            tabNames.Add("Quick Add");
            tabNames.Add("Patcher");
            tabNames.Add("Create a Patch");
            tabNames.Add("Other Tools");

            cbxTab.ItemsSource = tabNames;


            // Setup default file pointer
            txtBoxDefaultPointer.Text = Settings.optionInputsPointer;

            // Setup default tab on the cbox
            cbxTab.SelectedIndex = Settings.optionDefaultTab;

            // Setup chekbox for readonly
            toggleSwitchReadOnly.IsChecked = Settings.optionSetReadOnly;




        }

        #endregion


        #region Settings Options
        private void btnPointToFile_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            // The filter only lists files named exactly input.settings.
            openFileDialog.Filter = "Witcher 3 input.settings (input.settings)|input.settings";
            openFileDialog.RestoreDirectory = true;

            if (openFileDialog.ShowDialog() == true)
            {
                txtBoxDefaultPointer.Text = openFileDialog.FileName;
            }
        }

        /// <summary>
        /// Nothing is saved unless the path in the text box exists. Each value is written through
        /// SetSetting only when it differs from the current field. The fields themselves are
        /// refreshed when the closing flyout raises SettingsFlyout_ClosingFinished. IsChecked is a
        /// bool?, so the comparison is lifted, and the saved text is "True" or "False".
        /// </summary>
        private async void btnSave_Click(object sender, RoutedEventArgs e)
        {

            if (File.Exists(txtBoxDefaultPointer.Text))
            {
                if (Settings.optionInputsPointer != txtBoxDefaultPointer.Text)
                {
                    Settings.SetSetting("[InputSettingsFilePath]", txtBoxDefaultPointer.Text);
                }

                if (Settings.optionDefaultTab != cbxTab.SelectedIndex)
                {
                    Settings.SetSetting("[DefaultTab]", cbxTab.SelectedIndex.ToString());
                }

                if (Settings.optionSetReadOnly != toggleSwitchReadOnly.IsChecked)
                {
                    Settings.SetSetting("[SetToReadOnly]", toggleSwitchReadOnly.IsChecked.ToString());
                }

                SettingsFlyout.IsOpen = false;

                return;
            }
            else
            {
                await this.ShowMessageAsync("Pointer Required", "This app requires a pointer to the input.settings file.\nSet it up and then hit save.");
            }
        }

        /// <summary>
        /// Cancel discards edits, but it closes the flyout only when the stored path exists.
        /// Without such a path, the flyout stays open until a valid path is saved.
        /// </summary>
        private async void btnCancel_Click(object sender, RoutedEventArgs e)
        {

            if (File.Exists(Settings.optionInputsPointer))
            {
                SettingsFlyout.IsOpen = false;

                return;
            }
            else
            {
                await this.ShowMessageAsync("Pointer Required", "This app requires a pointer to the input.settings file.\nSet it up and then hit save.");
            }
        }

        private void SettingsFlyout_ClosingFinished(object sender, RoutedEventArgs e)
        {
            // Runs after every close, so values written by SetSetting in btnSave_Click reach the
            // Settings fields here.
            Settings.UpdateSettings();
        }
        #endregion


        #region Create a Patch
        /// <summary>
        /// Uses the same input checks as btnAddKey_Click. The binding is appended to each selected
        /// section's list in forPatchData, and a list is created the first time a section is used.
        /// Adding the same binding twice stores it twice. The preview is then rebuilt from the
        /// whole dictionary.
        /// </summary>
        private async void btnAddKeyToPatch_Click(object sender, RoutedEventArgs e)
        {
            if (txtBoxKeyToPatch.Text.StartsWith("IK_") && txtBoxKeyToPatch.Text.Length > 3 && txtBoxActionToPatch.Text.Length >= 3 && listSelectSectionsCreatePatch.SelectedItems.Count > 0)
            {
                string keyToAssign = txtBoxKeyToPatch.Text;
                string actionToAssign = txtBoxActionToPatch.Text;
                var userInput = new List<string>();
                var displayList = new List<string>();

                foreach (string section in listSelectSectionsCreatePatch.SelectedItems)
                {
                    userInput.Add(section);
                }

                foreach (string section in userInput)
                {
                    List<string> storePatchInfo;
                    if (!forPatchData.TryGetValue(section, out storePatchInfo))
                    {
                        storePatchInfo = new List<string>();
                        forPatchData[section] = storePatchInfo;
                    }

                    storePatchInfo.Add(String.Format("{0}=(Action={1})", keyToAssign, actionToAssign));
                }

                
                // Each section header is followed by its bindings, which is the layout
                // btnPatch_Click reads back.
                foreach (string section in forPatchData.Keys)
                {
                    displayList.Add(section);

                    var tempList = new List<string>();
                    // The new List assigned above is replaced by the out value, which is always
                    // found because the key comes from Keys.
                    forPatchData.TryGetValue(section, out tempList);

                    foreach (string keybind in tempList)
                    {
                        displayList.Add(keybind);
                    }
                }

                // Cleared first so that the preview mirrors the full dictionary and not only the
                // latest addition.
                txtBoxCurrentlyInPatch.Text = "";

                foreach (string someText in displayList)
                {
                    txtBoxCurrentlyInPatch.Text += String.Format("{0}\n", someText);
                }

                grpBoxCurrentInPatch.IsExpanded = true;
                
            }
            else if (listSelectSectionsCreatePatch.SelectedItems.Count == 0)
            {
                await this.ShowMessageAsync("Failed - No Sections Selected", "Couldn't add the keybind. You need to select atleast one section.");
            }
            else
            {
                await this.ShowMessageAsync("Failed - Input Issue", "Couldn't add the keybind. Check your input.");  
            }
        }

        /// <summary>
        /// Writes the same header-then-bindings layout shown in the preview. Nothing is written if
        /// the save dialog is cancelled. forPatchData is kept afterwards, so a later save includes
        /// everything added so far.
        /// </summary>
        private async void btnGeneratePatchFile_Click(object sender, RoutedEventArgs e)
        {
            if (forPatchData.Count > 0)
            {
                var storage = new List<string>();

                foreach (string section in forPatchData.Keys)
                {
                    storage.Add(section);

                    var tempList = new List<string>();
                    forPatchData.TryGetValue(section, out tempList);

                    foreach (string keybind in tempList)
                    {
                        storage.Add(keybind);
                    }
                }

                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = "Text file (*.txt)|*.txt";
                sfd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

                if (sfd.ShowDialog() == true)
                {
                    File.WriteAllLines(sfd.FileName, storage);

                    await this.ShowMessageAsync("Success", String.Format("Successfully created a patch file in\n{0}", sfd.FileName));
                }
            }
            else
            {
                await this.ShowMessageAsync("Empty File", "Doing that would generate an empty file.\nAdd keybinds first and then generate the patch file.");
            }
        }

        #endregion

        #region Other Tools - Get Vanilla input.ini
        /// <summary>
        /// Replaces the input file with default.ini minus its comment lines, after saving the old
        /// content to a ".bck2" file. Any exception, including a missing input file at the
        /// IsReadOnly setter, ends in the generic error dialog.
        /// </summary>
        private async void btnGetVanillaInputsFile_Click(object sender, RoutedEventArgs e)
        {
            string defaultIniPath = "default.ini";
            int failSafe = 0;

            try
            {
                if (File.Exists(defaultIniPath))
                {
                    var useful = new List<string>();
                    var oldData = new List<string>();

                    foreach (string line in File.ReadAllLines(defaultIniPath))
                    {
                        // Only lines that begin exactly with "//" are removed. Indented comments
                        // and blank lines are kept.
                        if (!line.StartsWith("//"))
                        {
                            useful.Add(line);
                        }
                    }

                    FileInfo file = new FileInfo(Settings.optionInputsPointer);
                    file.IsReadOnly = false;

                    foreach (string line in File.ReadAllLines(Settings.optionInputsPointer))
                    {
                        oldData.Add(line);
                    }

                    // The separate ".bck2" suffix keeps this backup from overwriting the ".bck"
                    // file written by the patcher.
                    File.WriteAllLines(String.Format("{0}.bck2", Settings.optionInputsPointer), oldData);

                    File.WriteAllLines(Settings.optionInputsPointer, useful);

                    await this.ShowMessageAsync("Success!", String.Format("A vanilla input.settings as been successfully created in\n{0}\nA backup of your old file was also created.", Settings.optionInputsPointer));

                    return;
                }
                else
                {
                    await this.ShowMessageAsync("Failed", "Can't the default.ini.\n This file is required to perform this action.");

                }
            }

            catch
            {
                failSafe = 1;
            }
            

            if (failSafe == 1)
            {
                await this.ShowMessageAsync("Error 12", "Something didn't go well.\nPlease report this to the author.");
            }
        }
        #endregion
    }
}
