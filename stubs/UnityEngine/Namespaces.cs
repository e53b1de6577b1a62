/*
 * Stand-in for Unity namespaces that the scripts import and use no type of: Networking,
 * Advertisements and SocialPlatforms.Impl. Declaring them lets the imports resolve.
 */
namespace UnityEngine.Networking { }
namespace UnityEngine.Advertisements { }
namespace UnityEngine.SocialPlatforms.Impl { }
