// Stand-in for UnityEngine.Resources: every asset is a blank placeholder named by its path; an
// untyped Load takes the asset type that the host gives for the path's folder.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Resources
    {
        /// <summary>Asset type by folder ("PlayerMesh" → Mesh...), as the project's Resources folders hold them.</summary>
        public static readonly Dictionary<string, Type> FolderTypes = new Dictionary<string, Type>();

        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }

        public static Object Load(string path)
        {
            int slash = path.LastIndexOf('/');
            Type type;
            if (!FolderTypes.TryGetValue(slash < 0 ? "" : path.Substring(0, slash), out type)) type = typeof(Object);
            return Load(path, type);
        }

        static Object Load(string path, Type type)
        {
            Object asset = (Object)Activator.CreateInstance(type);
            asset.name = path;
            return asset;
        }
    }
}
