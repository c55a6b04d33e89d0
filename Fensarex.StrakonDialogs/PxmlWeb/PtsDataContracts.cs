namespace Fensarex.StrakonDialogs.PxmlWeb
{
    /// <summary>
    /// Request body for creating a production test. The PXML file's bytes are sent as one JSON
    /// property.
    /// </summary>
    public class ProductionTestRequest
    {
        public byte[] PxmlDocument { get; set; }
    }
    /// <summary>
    /// Feedback returned for a completed test. It holds the resulting PXML document as bytes.
    /// </summary>
    public class ProductionTestFeedback
    {
        public byte[] PxmlDocument { get; set; }
    }
    /// <summary>
    /// Polled state of a running test.
    /// </summary>
    public class ProductionTestStatus
    {
        public ProductionTestStatusCode StatusCode { get; set; }
    }
    /// <summary>
    /// State of a production test on the server; NotSet is what an empty answer gives.
    /// </summary>
    public enum ProductionTestStatusCode
    {
        NotSet,
        Running,
        Completed,
        Failed
    }
}
