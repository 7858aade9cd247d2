/*
 * Lets the Android runtime resolve Java classes in one package to managed types. RegisterPackages
 * hands TypeManager the package prefix together with a lookup function. That function builds its
 * name table on its first call and resolves a matching name with Type.GetType.
 */
namespace Java.Interop {
	internal class __TypeRegistrations {
		static string[] package_com_garrefen_streaming_media_mappings;
		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (new string[]{"com/garrefen/streaming/media" }, new System.Converter<string, System.Type> [] { 
				lookup_com_garrefen_streaming_media_package});
		}
		static System.Type Lookup (string[] mappings, string javaType)
		{
			string p = TypeManager.LookupTypeMapping (mappings, javaType);
			if (p == null)  return null;
			return System.Type.GetType (p);
		}
		static System.Type lookup_com_garrefen_streaming_media_package (string klass)
		{
			if (package_com_garrefen_streaming_media_mappings == null) {
				// Each entry has the form "java/name:Managed.Name", and a class with no entry
				// makes Lookup return null.
				package_com_garrefen_streaming_media_mappings = new string[] {
					"com/garrefen/streaming/media/IDataSink$PacketData:Com.Garrefen.Streaming.Media.DataSinkPacketData",
					"com/garrefen/streaming/media/IDataSink$PacketDataGroup:Com.Garrefen.Streaming.Media.DataSinkPacketDataGroup",
				};
			}
			return Lookup (
					package_com_garrefen_streaming_media_mappings,
					klass
			);
		}
	}
}
