/*
 * Main window that queues audio file paths from a file dialog or drag and drop, converts each one
 * to mono in the chosen format and, for the three Wwise formats, imports the results into a
 * running Wwise project. convertButton_Click drives a batch: Converter produces each output, the
 * Wwise outputs and their sources are collected in two parallel lists, WwiseProtcol imports them,
 * the result dialogs are shown, and the sources still in dragBox are optionally deleted. Failed
 * conversions and failed imports take their source off dragBox, so only sources that went through
 * stay queued. One WwiseIntegration is kept at a time; the connect button replaces it and the
 * disconnect button clears it.
 */
using System.Diagnostics;

namespace Stereo2Mono;

public partial class StereoToMono : Form
{
    public Converter converter;
    public OpenFileDialog ofd;
    public WwiseIntegration? wwiseIntegration;
    public PopupManager popupManager = new();
    /// <summary>
    /// Pairs with _sourcesOfFilesToSendToWwise by index, so entry i is the converted output of
    /// source i; RemoveSourceOfConvertedFile relies on this.
    /// </summary>
    private List<string> _filesToSendToWwise = new();
    private List<string> _sourcesOfFilesToSendToWwise = new();
    /// <summary>
    /// Set from the dropdown during each conversion pass, and decides whether WwiseProtcol runs and
    /// whether the Wwise results dialog is shown.
    /// </summary>
    private bool _isGoingToWwise;
    private string _websiteURL = "https://stereotools.example/stereo2mono/";

    public StereoToMono()
    {
        InitializeComponent();
        converter = new Converter(this);
        CenterToScreen();

        dragBox.DragDrop += dragBox_DragDrop;
        dragBox.DragEnter += dragBox_DragEnter;

        // Index 1 maps to FileType.WAV24 in GetFileType, so that is the format used when the user
        // changes nothing.
        outputTypeDropdown.SelectedIndex = 1;
    }

    private void StereoToMono_Load(object sender, EventArgs e)
    {
    }

    private async void convertButton_Click(object sender, EventArgs e)
    {
        if (deleteSourceFilesCB.Checked || deleteConvertedFilesCB.Checked)
            if (MessageBox.Show(
                    "Warning! You are deleting files after a conversion or transfer.\n\nAre you sure you want to delete files?",
                    "Delete Files", MessageBoxButtons.YesNo) == DialogResult.No)
                return;

        // An empty queue does nothing, though the delete warning above has already been asked.
        if (dragBox.Items.Count == 0) return;

        // Iterates a copy because a failed conversion removes its entry from dragBox while the
        // batch is still running.
        foreach (var item in dragBox.Items.OfType<string>().ToArray())
        {
            // The suffix is passed as typed, and GetFileType reads the dropdown again for each
            // file.
            converter.ConvertToMono(item, GetFileType(), suffixTextBox.Text);

            // Indexes 4 to 6 are the Wwise entries, which GetFileType maps to WWISE16WAV,
            // WWISE24WAV and WWISETINYWAV.
            if (outputTypeDropdown.SelectedIndex > 3)
            {
                _isGoingToWwise = true;
                // Read right after ConvertToMono so this output path sits at the same index as
                // item in the two lists.
                _filesToSendToWwise.Add(converter.GetOutputFilePath());
                _sourcesOfFilesToSendToWwise.Add(item);
            }
            else
            {
                _isGoingToWwise = false;
            }
        }

        // Awaited, so the results are complete when shown and a failed import has taken its source
        // off dragBox before the sources are deleted.
        if (_isGoingToWwise) await WwiseProtcol();

        // ShowCompleteMessages shows its dialogs without yielding, so this task ends only after
        // both are closed, and the deletes below wait for them.
        await Task.Run(() => { ShowCompleteMessages(); });
        // Deleting only what remains in dragBox keeps any source whose conversion or import
        // failed.
        if (deleteSourceFilesCB.Checked)
            foreach (var source in dragBox.Items.OfType<string>().ToArray())
                File.Delete(source);

        dragBox.Items.Clear();
        // Reset only after the results dialog has read the converter's success and failure
        // results.
        converter.ResetConvert();
    }

    private async void ShowCompleteMessages()
    {
        await ShowConversionMessages();
        if (_isGoingToWwise) ShowWwiseMessages();
    }

    private async Task ShowConversionMessages()
    {
        MessageBox.Show(
            popupManager.DisplayCompleteMessage(converter.GetFailedConversions(), converter.GetSuccesfulConversions()),
            "Conversion Results");
    }

    private async void ShowWwiseMessages()
    {
        // wwiseIntegration is set in WwiseProtcol before this runs. Its lists are cleared once shown,
        // so the next batch's results start from zero.
        MessageBox.Show(
            popupManager.DisplayCompleteMessage(wwiseIntegration.GetFailedTask(),
                wwiseIntegration.GetSucessfulTask()), "Wwise Results");
        wwiseIntegration.ClearTaskData();
    }

    private async Task WwiseProtcol()
    {
        try
        {
            popupManager.ShowLoadingPopUp();
            if (wwiseIntegration == null) wwiseIntegration = new WwiseIntegration(this);
            // An existing connection is reused; otherwise ConnectToWwise runs, and its rethrown
            // error lands in the catch below, which skips the import.
            if (!wwiseIntegration.IsConnected()) await wwiseIntegration.ConnectToWwise();
            await wwiseIntegration.AddSoundSFXObjects(_filesToSendToWwise);

            // Only the files that reached Wwise are deleted.
            if (deleteConvertedFilesCB.Checked)
                foreach (var convertedFile in wwiseIntegration.GetSucessfulTask())
                    File.Delete(convertedFile);

            // Cleared here after the import, so the next batch starts with empty lists.
            _filesToSendToWwise.Clear();
            _sourcesOfFilesToSendToWwise.Clear();

            popupManager.HideLoadingPopUp();
        }
        catch (Exception ex)
        {
            popupManager.HideLoadingPopUp();
            MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    private FileType GetFileType()
    {
        // Example: index 5 returns FileType.WWISE24WAV, and with no selection, index -1, the
        // default gives WAV16.
        switch (outputTypeDropdown.SelectedIndex)
        {
            case 0:
                return FileType.WAV16;
            case 1:
                return FileType.WAV24;
            case 2:
                return FileType.WAVTINY;
            case 3:
                return FileType.MP3;
            case 4:
                return FileType.WWISE16WAV;
            case 5:
                return FileType.WWISE24WAV;
            case 6:
                return FileType.WWISETINYWAV;
            default:
                return FileType.WAV16;
        }
    }

    private void selectButton_Click(object sender, EventArgs e)
    {
        ofd = new OpenFileDialog();
        ofd.Title = "Select Files";
        ofd.InitialDirectory = @"C:\";
        ofd.Filter = "All Files (*.*)|*.*|WAV Files (*.wav)|*.wav|MP3 Files (*.mp3)|*.mp3";
        ofd.FilterIndex = 0;
        ofd.Multiselect = true;

        // Several paths can be added at once, and a path already queued is added again.
        if (ofd.ShowDialog() == DialogResult.OK)
            foreach (string fileName in ofd.FileNames)
                dragBox.Items.Add(fileName);
    }

    private void dragBox_DragDrop(object sender, DragEventArgs e)
    {
        var files = (string[])e.Data.GetData(DataFormats.FileDrop, false);
        for (var i = 0; i < files.Length; i++) dragBox.Items.Add(files[i]);
    }

    private void dragBox_DragEnter(object sender, DragEventArgs e)
    {
        // Only file drops get an effect, so DragDrop fires only with data that holds file paths.
        if (e.Data.GetDataPresent(DataFormats.FileDrop))
            e.Effect = DragDropEffects.All;
        else
            e.Effect = DragDropEffects.None;
    }

    private void clearSelectionButton_Click(object sender, EventArgs e)
    {
        // Copied to a list first because removing items changes SelectedItems while it is being
        // enumerated.
        foreach (var selectedItem in dragBox.SelectedItems.OfType<string>().ToList())
            dragBox.Items.Remove(selectedItem);
    }

    private void clearAllButton_Click(object sender, EventArgs e)
    {
        dragBox.Items.Clear();
    }

    private async void wwiseConnectButton_Click(object sender, EventArgs e)
    {
        try
        {
            popupManager.ShowLoadingPopUp();
            // Closes any earlier client before replacing it with a new one.
            if (wwiseIntegration != null) await wwiseIntegration.DisconnectFromWwise();
            wwiseIntegration = new WwiseIntegration(this);
            await wwiseIntegration.ConnectToWwise();
            popupManager.HideLoadingPopUp();
        }
        catch
        {
            popupManager.HideLoadingPopUp();
            // ConnectToWwise shows its own error dialog before rethrowing, so a failure shows that
            // dialog and then this one.
            MessageBox.Show("Failed to connect to Wwise. Please refer to the documentation.", "Error",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    private async void disconnectWwiseButton_Click(object sender, EventArgs e)
    {
        try
        {
            popupManager.ShowLoadingPopUp();
            // With no client, wwiseIntegration is null, this call throws, and the catch shows the
            // failure message.
            await wwiseIntegration.DisconnectFromWwise();
            wwiseIntegration = null;
            MessageBox.Show("Disconnected from Wwise!", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
            popupManager.HideLoadingPopUp();
        }
        catch
        {
            popupManager.HideLoadingPopUp();
            MessageBox.Show("Failed to disconnect from Wwise. Please refer to the documentation.", "Error",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    public void RemoveFileFromList(string file)
    {
        // Items.Remove drops the first matching entry only, so a path queued twice keeps one copy.
        dragBox.Items.Remove(file);
    }

    /// <summary>
    /// A failed import names the converted copy; this removes the queued source it was made from.
    /// </summary>
    public void RemoveSourceOfConvertedFile(string convertedFile)
    {
        var index = _filesToSendToWwise.IndexOf(convertedFile);
        // A path not in the list gives index -1 and removes nothing.
        if (index >= 0) dragBox.Items.Remove(_sourcesOfFilesToSendToWwise[index]);
    }

    private void logoButton_Click(object sender, EventArgs e)
    {
        // UseShellExecute lets the shell open the address with its default handler instead of
        // starting it as a program.
        Process.Start(new ProcessStartInfo(_websiteURL) { UseShellExecute = true });
    }
}
