// Small working replacement of the absent Ralsanex.Protocol.Services.Persistency framework, written from this program's calls.

namespace Ralsanex.Protocol.Services.Persistency
{
	/// <summary>
	/// An object whose state a persistency manager writes into and reads from a data model.
	/// </summary>
	public interface ISerializableDataContainer
	{
		/// <summary>
		/// Writes the state into the data model; false if a part failed.
		/// </summary>
		bool Serialize(DataModelWriter dataModel);

		/// <summary>
		/// Reads the state back from the data model; returns a PersistencyCommonDef.DeserializeMode.
		/// </summary>
		ushort Deserialize(DataModelReader dataModel);
	}
}
