/*
 * Checks three Android services resolved through FabIoC. The storage service keeps values in a
 * storage.json under the app's data folder, so a new StorageService reads back what another wrote.
 * Device info reports the build version. The S3 factory builds clients for eu-central-1 that sign
 * with the credentials given. The S3 check signs a presigned URL offline and looks in its query
 * for the access key, region and session token.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Amazon;
using Amazon.S3.Model;
using Sybenia.Mobile;
using Sybenia.Mobile.Core.Services.Api.Client.AmazonS3;
using Sybenia.Mobile.Core.ServicesPlatform.AWS;
using Sybenia.Mobile.Core.ServicesPlatform.DeviceInfo;
using Sybenia.Mobile.Droid;
using Sybenia.Mobile.Droid.Services.AWS;
using Sybenia.Mobile.Droid.Services.DeviceInfo;
using Xunit;

namespace Sybenia.Tests.Droid.Devices
{
    [Collection("XForms")]
    public class DeviceServicesTests : DeviceTest
    {
        [Fact]
        public void StoredValuesOutliveTheServiceAndMissingKeysGiveDefaults()
        {
            FabIoC.RegisterSingletonLazy(() => new StorageService(Activity), typeof(IStorageService));
            var storage = FabIoC.Service<IStorageService>();
            storage.SaveObject("IsPushRegistrated", true);
            storage.SaveObject("profile", new Dictionary<string, int> { ["age"] = 30 });

            // A second service over a new MainActivity sees the values only through the file the
            // first one wrote.
            var nextRun = new StorageService(new MainActivity());

            Assert.True(nextRun.GetObject<bool>("IsPushRegistrated"));
            Assert.Equal(30, nextRun.GetObject<Dictionary<string, int>>("profile")["age"]);
            // A missing key gives the type's default: false for bool and null for string.
            Assert.False(nextRun.GetObject<bool>("never saved"));
            Assert.Null(nextRun.GetObject<string>("never saved"));
            // Saving null through the second service is read as null by the first one too, so
            // reads reflect the file rather than an earlier copy.
            nextRun.SaveObject<Dictionary<string, int>>("profile", null);
            Assert.Null(storage.GetObject<Dictionary<string, int>>("profile"));
            // The file sits under the data folder DeviceTest sets in the environment, inside the
            // package's files folder.
            Assert.True(File.Exists(Path.Combine(Storage, "data", "data", "sybenia.mobile.droid", "files", "storage.json")));
        }

        [Fact]
        public void DeviceInfoGivesTheAppVersion()
        {
            FabIoC.RegisterSingletonLazy(() => new DeviceInfoService(Activity), typeof(IDeviceInfoService));
            var info = FabIoC.Service<IDeviceInfoService>();

            Assert.Equal("1.0.0", info.BuildVersion); // Sybenia.Mobile.Droid gives its assembly no version of its own
        }

        [Fact]
        public void AnS3ClientIsInEuCentral1AndSignsWithTheGivenCredentials()
        {
            FabIoC.RegisterSingletonLazy(() => new AwsS3(), typeof(IAwsS3));

            using (var client = FabIoC.Service<IAwsS3>().CreateClient(new S3UploadCredentials("AKIDUPLOAD", "secret", "session")))
            {
                Assert.Equal(RegionEndpoint.EUCentral1, client.Config.RegionEndpoint);
                // Signing a URL needs no network.
                var url = client.GetPreSignedURL(new GetPreSignedUrlRequest { BucketName = "photos", Key = "a.jpg", Expires = DateTime.UtcNow.AddMinutes(5) });
                // Slashes in the credential scope are URL-encoded as %2F, so the key and the
                // region are matched with their encoded separators.
                Assert.Contains("X-Amz-Credential=AKIDUPLOAD%2F", url);
                Assert.Contains("%2Feu-central-1%2Fs3%2F", url);
                Assert.Contains("X-Amz-Security-Token=session", url);
            }
        }
    }
}
