// Part of the stand-in for the CAD host's API: the one in-memory model of the process, loaded from
// model.xml in the folder named by MODEL_FOLDER and written back by Model.CommitChanges().
// The store keeps every object as its <object> element (global coordinates); ObjectXml turns
// objects into elements and back. A new object type needs only a class with public members.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model
{
    internal static class ModelStore
    {
        public const string FileName = "model.xml";

        private static string loadedFolder;
        private static XDocument document;
        private static int nextId;
        private static int nextPick;
        private static TransformationPlane currentPlane = new TransformationPlane();

        /// <summary>Loads the model again when MODEL_FOLDER names another folder than the loaded one.</summary>
        private static void EnsureLoaded()
        {
            string folder = Environment.GetEnvironmentVariable("MODEL_FOLDER") ?? string.Empty;
            if (document != null && folder == loadedFolder) return;
            loadedFolder = folder;
            Reload();
        }

        /// <summary>Reads model.xml of the current folder afresh (unsaved changes are dropped).</summary>
        public static void Reload()
        {
            loadedFolder = Environment.GetEnvironmentVariable("MODEL_FOLDER") ?? string.Empty;
            string path = FilePath;
            document = path != null && File.Exists(path) ? XDocument.Load(path) : null;
            nextPick = 0;
            currentPlane = new TransformationPlane();
            nextId = 1;
            if (document != null)
                foreach (XElement element in document.Root.Descendants())
                    nextId = Math.Max(nextId, ParseInt((string)element.Attribute("id")) + 1);
        }

        private static string FilePath
        {
            get { return string.IsNullOrEmpty(loadedFolder) ? null : Path.Combine(loadedFolder, FileName); }
        }

        public static bool Connected
        {
            get { EnsureLoaded(); return document != null; }
        }

        /// <summary>The model folder (MODEL_FOLDER), ending in a directory separator as the host gives it.</summary>
        public static string Folder
        {
            get
            {
                EnsureLoaded();
                if (string.IsNullOrEmpty(loadedFolder)) return string.Empty;
                string folder = Path.GetFullPath(loadedFolder);
                return folder.EndsWith(Path.DirectorySeparatorChar.ToString()) ? folder : folder + Path.DirectorySeparatorChar;
            }
        }

        public static XElement Root
        {
            get { EnsureLoaded(); return document == null ? null : document.Root; }
        }

        public static string ModelName
        {
            get
            {
                XElement root = Root;
                string name = root == null ? null : (string)root.Attribute("name");
                return name ?? Path.GetFileName(Folder.TrimEnd(Path.DirectorySeparatorChar));
            }
        }

        public static TransformationPlane CurrentPlane
        {
            get { EnsureLoaded(); return currentPlane; }
            set { EnsureLoaded(); currentPlane = value; }
        }

        /// <summary>Matrix from the current work plane to global coordinates.</summary>
        public static Matrix ToGlobal
        {
            get { return CurrentPlane.TransformationMatrixToGlobal; }
        }

        /// <summary>Matrix from global coordinates to the current work plane.</summary>
        public static Matrix ToLocal
        {
            get { return CurrentPlane.TransformationMatrixToLocal; }
        }

        public static int NewId()
        {
            EnsureLoaded();
            return nextId++;
        }

        /// <summary>The stored model objects (every &lt;object&gt; outside the drawings).</summary>
        public static IEnumerable<XElement> Objects
        {
            get
            {
                XElement root = Root;
                return root == null ? Enumerable.Empty<XElement>() : root.Descendants("object").Where(e => !e.Ancestors("drawing").Any());
            }
        }

        public static XElement Find(int id)
        {
            if (id <= 0) return null;
            return Objects.FirstOrDefault(e => ParseInt((string)e.Attribute("id")) == id);
        }

        public static XElement Find(Identifier identifier)
        {
            if (identifier == null) return null;
            if (identifier.ID <= 0 && identifier.GUID != Guid.Empty)
                return Objects.FirstOrDefault(e => IdentifierOf(e).GUID == identifier.GUID);
            return Find(identifier.ID);
        }

        /// <summary>The identifier of a stored element: its id, and its guid attribute or a guid made from the id.</summary>
        public static Identifier IdentifierOf(XElement element)
        {
            int id = ParseInt((string)element.Attribute("id"));
            Guid guid;
            if (!Guid.TryParse((string)element.Attribute("guid") ?? string.Empty, out guid)) guid = new Guid(id, 0, 0, new byte[8]);
            return new Identifier(id) { GUID = guid };
        }

        /// <summary>The next unused &lt;pick&gt; entry of the file, or null when none is left.</summary>
        public static XElement NextPick()
        {
            XElement root = Root;
            if (root == null) return null;
            XElement pick = root.Elements("pick").Skip(nextPick).FirstOrDefault();
            if (pick != null) nextPick++;
            return pick;
        }

        /// <summary>The next unused &lt;pick&gt; entry, left unused; null when none is left.</summary>
        public static XElement PeekPick()
        {
            XElement root = Root;
            return root == null ? null : root.Elements("pick").Skip(nextPick).FirstOrDefault();
        }

        /// <summary>The value of an &lt;option name=".." value=".."/&gt; entry, or null.</summary>
        public static string Option(string name)
        {
            XElement root = Root;
            if (root == null) return null;
            XElement option = root.Elements("option").FirstOrDefault(e => (string)e.Attribute("name") == name);
            return option == null ? null : (string)option.Attribute("value");
        }

        /// <summary>The catalog entry of the kind (profile, material, ...) with the name, or null.</summary>
        public static XElement Catalog(string kind, string name)
        {
            XElement root = Root;
            if (root == null || name == null) return null;
            return root.Elements(kind).FirstOrDefault(e => (string)e.Attribute("name") == name);
        }

        /// <summary>Adds an object element after the model's last object (before picks and drawings).</summary>
        public static void Add(XElement element)
        {
            XElement root = Root;
            XElement last = root.Elements("object").LastOrDefault();
            XElement next = root.Elements().FirstOrDefault(e => e.Name == "pick" || e.Name == "drawing");
            if (last != null) last.AddAfterSelf(element);
            else if (next != null) next.AddBeforeSelf(element);
            else root.Add(element);
        }

        public static bool Save()
        {
            EnsureLoaded();
            if (document == null) return false;
            // Commits from several threads (a dialog and its background run) are written one at a time.
            lock (document) document.Save(FilePath);
            return true;
        }

        public static int ParseInt(string text)
        {
            int value;
            return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        public static double ParseDouble(string text)
        {
            double value;
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0.0;
        }

        public static Point ParsePoint(string text)
        {
            string[] parts = (text ?? string.Empty).Split(new[] { ' ', ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
            return new Point(parts.Length > 0 ? ParseDouble(parts[0]) : 0.0, parts.Length > 1 ? ParseDouble(parts[1]) : 0.0, parts.Length > 2 ? ParseDouble(parts[2]) : 0.0);
        }

        public static string FormatPoint(Point point)
        {
            return FormatDouble(point.X) + " " + FormatDouble(point.Y) + " " + FormatDouble(point.Z);
        }

        public static string FormatDouble(double value)
        {
            return Math.Round(value, 6).ToString("R", CultureInfo.InvariantCulture);
        }
    }
}
