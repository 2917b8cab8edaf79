// Small working replacement of the absent framework namespace Ralsanex.Protocol.Poos.UI.PresentationData,
// which src/ names only in a using alias (SuiPreferences8100.cs).
namespace Ralsanex.Protocol.Poos.UI.PresentationData { internal static class NamespaceMarker { } }
