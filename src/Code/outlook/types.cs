/*
 * Folders values choose the subfolder name returned by Folder.getFolderName.
 */
namespace Code.outlook
{
    public enum Folders
    {
        inbox = 0,
        outbox = 1,
        contact = 2
    }
    public enum ContactType
    {
        DefaultContacts = 1,
        SuggestedContacts = 2,
    }
}
