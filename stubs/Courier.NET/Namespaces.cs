// Часть заглушки хоста Courier.NET (stand-in): пространства имен хоста, которые плагин называет в using, но ничего из них не берет.
namespace Courier.NET.Security { internal static class NamespaceMarker { } }
namespace Courier.NET.util { internal static class NamespaceMarker { } }
namespace Courier.NET.xmldsig { internal static class NamespaceMarker { } }
namespace Courier.NET.workplace { internal static class NamespaceMarker { } }
namespace Courier.NET.svc { internal static class NamespaceMarker { } }
namespace Courier.NET.docplugins { internal static class NamespaceMarker { } }
namespace RennefenLib { internal static class NamespaceMarker { } }
namespace MNS.MNSXMLChecker { internal static class NamespaceMarker { } }
