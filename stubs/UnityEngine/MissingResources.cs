// Stand-in for the Unity engine: the part of the player's build that embeds resources in the game's
// assembly. The build is not here, so a manifest resource that an assembly asks for and does not hold is
// answered with the placeholder the start program hands to Host.SetMissingResource (null: none). The
// placeholder is served under whatever name was asked; no name is known or stored here.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Reflection;
using System.Reflection.Metadata;
using System.Reflection.Metadata.Ecma335;
using System.Reflection.PortableExecutable;
using System.Runtime.Loader;

namespace UnityEngine
{
    public static partial class Host
    {
        static byte[] s_MissingResource;
        static readonly ConcurrentDictionary<string, Assembly> s_ResourceHolders = new ConcurrentDictionary<string, Assembly>();

        public static void SetMissingResource(byte[] placeholder)
        {
            if (s_MissingResource == null && placeholder != null)
                AppDomain.CurrentDomain.ResourceResolve += (sender, e) =>
                    s_MissingResource == null ? null : s_ResourceHolders.GetOrAdd(e.Name, HoldResource);
            s_MissingResource = placeholder;
        }

        // An assembly that holds only the placeholder, under the name asked for.
        static Assembly HoldResource(string name)
        {
            var metadata = new MetadataBuilder();
            metadata.AddAssembly(metadata.GetOrAddString("MissingResource"), new Version(1, 0, 0, 0), default, default, 0, AssemblyHashAlgorithm.None);
            metadata.AddModule(0, metadata.GetOrAddString("MissingResource.dll"), metadata.GetOrAddGuid(Guid.NewGuid()), default, default);
            metadata.AddTypeDefinition(default, default, metadata.GetOrAddString("<Module>"), default,
                MetadataTokens.FieldDefinitionHandle(1), MetadataTokens.MethodDefinitionHandle(1));
            var resources = new BlobBuilder();
            resources.WriteInt32(s_MissingResource.Length);
            resources.WriteBytes(s_MissingResource);
            metadata.AddManifestResource(ManifestResourceAttributes.Public, metadata.GetOrAddString(name), default, 0);
            var image = new BlobBuilder();
            new ManagedPEBuilder(PEHeaderBuilder.CreateLibraryHeader(), new MetadataRootBuilder(metadata), new BlobBuilder(),
                managedResources: resources).Serialize(image);
            return new AssemblyLoadContext(null).LoadFromStream(new MemoryStream(image.ToArray()));
        }
    }
}
