/*
 * Holds the fixed texts of the tool's messages and, in a second class, the numbers shown in
 * message box captions. A text and its number share a member name, as MergeFailedBadFile with
 * E0002. Texts holding {0} take a file name through string.Format before they are shown.
 */
namespace CaltaTor.MicomTool.Messaging
{
    /// <summary>
    /// Message texts shown to the user.
    /// </summary>
    public static class FlashMessageResources
    {
        public const string CannotOperationAtConnecting = "This operation cannot be done while connected to the device. Disconnect first.";
        public const string Confirmation = "Confirmation";
        public const string Error = "Error";
        public const string Warning = "Warning";
        public const string Succeed = "Succeeded";
        public const string Merging = "Merging program files...";
        public const string MergeSucceed = "The program files were merged.";
        public const string MergeFailed = "Merging the program files failed.";
        public const string MergeFailedBadFile = "Merging failed: {0} is not a valid program file.";
        public const string MergeFailedCollision = "Merging failed: two program files write the same address.";
        public const string MergeFailedNoData = "Merging failed: the program files hold no data.";
        public const string MergeFailedWriteFile = "Merging failed: {0} could not be written.";
        public const string MergeConfirmAreaOver = "The program files hold data outside the device's areas. Save the merged file anyway?";
        /// <summary>
        /// A file dialog Filter: descriptions and patterns alternate between '|' signs, so this
        /// offers two choices, .mot files and all files.
        /// </summary>
        public const string OpenDialogMergedFileFilter = "Motorola S-record (*.mot)|*.mot|All files (*.*)|*.*";
    }

    /// <summary>
    /// Message numbers shown in message box captions.
    /// </summary>
    public static class FlashMessageNumberResources
    {
        public const string PropertyHolderName = "Security";
        /// <summary>
        /// Each number pairs with the text of the same name in FlashMessageResources, so adding or
        /// renaming a message needs both classes changed.
        /// </summary>
        public const string CannotOperationAtConnecting = "W0001";
        public const string MergeConfirmAreaOver = "Q0001";
        public const string MergeFailed = "E0001";
        public const string MergeFailedBadFile = "E0002";
        public const string MergeFailedCollision = "E0003";
        public const string MergeFailedNoData = "E0004";
        public const string MergeFailedWriteFile = "E0005";
    }
}
