/*
 * Builds an S3 client from the given upload credentials, always pinned to the EUCentral1 region
 * endpoint.
 */
using Amazon;
using Amazon.S3;
using Sybenia.Mobile.Core.Services.Api.Client.AmazonS3;
using Sybenia.Mobile.Core.ServicesPlatform.AWS;

namespace Sybenia.Mobile.Droid.Services.AWS
{
    public class AwsS3 : IAwsS3
    {
        public IAmazonS3 CreateClient(S3UploadCredentials credentials)
        {
            return new AmazonS3Client(credentials, RegionEndpoint.EUCentral1);
        }
    }
}
