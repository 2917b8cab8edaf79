// The test tree files name these namespaces in using lines only; nothing of the program lives in
// them, so each holds one internal marker class to exist.
namespace Ralsanex.Protocol.SonetSdh.Sui8100.TestTreeDocument { internal static class NamespaceMarker { } }
namespace Ralsanex.Protocol.SonetSdh.Sui8100.TestElements { internal static class NamespaceMarker { } }
namespace Ralsanex.Protocol.SonetSdh.Sui8100.TestElements.LocalStructures { internal static class NamespaceMarker { } }
