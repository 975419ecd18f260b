using System;

namespace IPqucikswitcher.Classes
{
    /// <summary>
    /// Outcome of a licence check: StatusId "0" is a success with its dates, "1" a refusal and
    /// "-1" a service that could not be reached.
    /// </summary>
    public class RegisterDetails
    {
        public string StatusId { get; set; }
        public DateTime ActivationDate { get; set; }
        public DateTime ExpiryDate { get; set; }
    }
}
