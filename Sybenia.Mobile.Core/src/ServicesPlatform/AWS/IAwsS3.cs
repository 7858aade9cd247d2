using Amazon.S3;
using Sybenia.Mobile.Core.Services.Api.Client.AmazonS3;

namespace Sybenia.Mobile.Core.ServicesPlatform.AWS
{
    public interface IAwsS3
    {
        /// <summary>A client of the app's S3 region, signing with the given credentials.</summary>
        IAmazonS3 CreateClient(S3UploadCredentials credentials);
    }
}
