namespace AlroRio
{
    /// <summary>
    /// Failures before capture carry a null template and quality 0. For a finished capture, Success
    /// is false when the reader reported an error.
    /// </summary>
    public class EnrollmentResults
    {
        /// <summary>
        /// Results from EnrollmentRenderer.
        /// </summary>
        /// <param name="success">Indicates whether the enrollment was successful.</param>
        /// <param name="quality">The quality score of the template.</param>
        /// <param name="template">The enrolled template as a byte array.</param>
        /// <param name="errorMessage">Error message (if any).</param>
        public EnrollmentResults(byte[] template, int quality, bool success, string errorMessage)
        {
            this.Template = template;
            this.Quality = quality;
            this.Success = success;
            this.ErrorMessage = errorMessage;
        }

        public byte[] Template { get; set; }
        public int Quality { get; set; }
        public bool Success { get; set; }
        public string ErrorMessage { get; set; }
    }
}
