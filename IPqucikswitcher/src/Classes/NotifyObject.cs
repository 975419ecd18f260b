namespace IPqucikswitcher.Classes
{
    /// <summary>
    /// One entry of the registration notifier's list, shown as its title followed by its message.
    /// </summary>
    public class NotifyObject
    {
        public NotifyObject(string message, string title)
        {
            Message = message;
            Title = title;
        }

        public string Message { get; set; }
        public string Title { get; set; }

        /// <summary>
        /// The notifier's list has no item template, so this is the text it shows.
        /// </summary>
        public override string ToString()
        {
            return Title + Message;
        }
    }
}
