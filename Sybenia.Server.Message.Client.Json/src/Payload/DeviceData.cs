/*
 * Describes the client device: model, OS and OS version, store type and store country, and app
 * version.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload {
	public class DeviceData {
		public string device_model;
		public string os;
		public string os_version;
		public DeviceStoreType store;
		public string store_country;
		public string app_ver;
	}
}
