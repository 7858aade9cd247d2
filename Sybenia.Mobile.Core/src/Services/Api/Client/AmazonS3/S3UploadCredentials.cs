using Amazon.Runtime;

namespace Sybenia.Mobile.Core.Services.Api.Client.AmazonS3
{
    /// <summary>
    /// The temporary keys an upload to S3 is signed with.
    /// </summary>
    public class S3UploadCredentials : AWSCredentials
    {
        private readonly ImmutableCredentials credentials;

        public S3UploadCredentials(string accessKey, string secretKey, string sessionToken)
        {
            credentials = new ImmutableCredentials(accessKey, secretKey, sessionToken);
        }

        public override ImmutableCredentials GetCredentials()
        {
            return credentials;
        }
    }
}
