/*
 * Saves and loads WinForms tree node hierarchies as a binary stream or as JSON, with each node's
 * Tag holding a NodeData. Writing goes depth-first: the node's text, its NodeData, its child
 * count, then each child in turn. Reading follows exactly that order, so the two sides must change
 * together. After a node and its children are rebuilt, it gets an icon index based on its type and
 * shortcut flag. Those indices rely on the order in which SetTreeImages fills the image list.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SimpleJSON;

namespace Common
{
    public class TreeManager
    {
        public static int GetNodeItemIdx(TreeNode node)
        {
            return (node.Tag as NodeData).itemIdx;
        }

        public static int GetNodeType(TreeNode node)
        {
            return (node.Tag as NodeData).type;
        }

        /// <summary>
        /// Searches only the descendants of tn, not tn itself, in depth-first preorder. It returns
        /// the first node whose itemIdx matches, or null when none does.
        /// </summary>
        public static TreeNode GetNodeFromIdx(int idx, TreeNode tn)
        {
            foreach (TreeNode node in tn.Nodes)
            {
                if (((NodeData)node.Tag).itemIdx == idx)
                {
                    return node;
                }
                else if (GetNodeFromIdx(idx, node) is TreeNode foundNode)
                {
                    return foundNode;
                }
            }
            return null;
        }

        public bool IsNodeShortcut(TreeNode tn)
        {
            return (tn.Tag as NodeData).shortcut;
        }

        public bool IsNodeFolder(TreeNode tn)
        {
            return (tn.Tag as NodeData).type == 1;
        }

        public bool IsNodePlaceholder(TreeNode tn)
        {
            return (tn.Tag as NodeData).type == 2;
        }


        public void WriteNodes(BinaryWriter writer, TreeView trv)
        {
            // Each root is written as its own record, one after another, with no root count before
            // them.
            foreach (TreeNode tn in trv.Nodes)
            {
                if (tn.Parent is null)
                {
                    WriteNodeAndChildren(tn, writer);
                }
            }
        }

        public void WriteNodes(BinaryWriter writer, TreeNode root)
        {
            WriteNodeAndChildren(root, writer);
        }

        private void WriteNodeAndChildren(TreeNode parent, BinaryWriter writer)
        {
            // BinaryWriter.Write(string) throws on null, so a missing text is written as an empty
            // string to keep the stream readable.
            if (parent.Text != null)
            {
                writer.Write(parent.Text);
            }
            else
            {
                writer.Write("");
            }
            (parent.Tag as NodeData).Write(writer);
            // The child count goes ahead of the children so that ReadNode knows how many recursive
            // reads to make before it returns to the parent.
            writer.Write(parent.Nodes.Count);
            foreach (TreeNode child in parent.Nodes)
            {
                WriteNodeAndChildren(child, writer);
            }
        }

        public JSONNode GetJson(TreeView trv, bool useShortcuts = false)
        {
            JSONObject root = new JSONObject();
            JSONArray array = new JSONArray();
            foreach (TreeNode tn in trv.Nodes)
            {
                if (tn.Parent is null)
                {
                    array.Add(GetJson(tn, useShortcuts));
                }
            }
            // The result has the shape {"nodes":[...]}, and each element is a nested node object
            // built by the overload below.
            root["nodes"] = array;

            return root;
        }

        public JSONNode GetJson(TreeNode root, bool useShortcuts = false)
        {
            JSONObject jsonNode = new JSONObject();
            // A null text becomes an empty string in the JSON.
            jsonNode["text"] = root?.Text ?? "";
            jsonNode["nodeData"] = (root.Tag as NodeData).GetJson(useShortcuts);

            JSONArray children = new JSONArray();
            foreach (TreeNode child in root.Nodes)
            {
                children.Add(GetJson(child, useShortcuts));
            }
            jsonNode["children"] = children;

            return jsonNode;
        }

        public static void ReadNodes(BinaryReader reader, TreeView trv, bool useShortcuts = false)
        {
            // Reads a single root subtree and replaces everything the view held. When trv is null,
            // the stream is still consumed but the tree is thrown away.
            TreeNode root = ReadNode(reader, useShortcuts);
            if (trv != null)
            {
                trv.Nodes.Clear();
                trv.Nodes.Add(root);
            }
        }

        public static TreeNode ReadNodes(BinaryReader reader, bool useShortcuts = false)
        {
            return ReadNode(reader, useShortcuts);
        }

        protected static TreeNode ReadNode(BinaryReader reader, bool useShortcuts = false)
        {
            TreeNode tn = new TreeNode();
            tn.Text = reader.ReadString();
            tn.Tag = new NodeData(reader, useShortcuts);
            int childCount = reader.ReadInt32();
            for (int i = 0; i < childCount; i++)
            {
                tn.Nodes.Add(ReadNode(reader, useShortcuts));
            }
            // The image is set after the children are added. A newly built node is not expanded,
            // so folders start with the closed-folder index 2.
            SetNodeImage(tn);
            return tn;
        }

        public void ReadNodesFromJson(JSONNode jsonNode, TreeView trv, bool useShortcuts = false)
        {
            // Only the first entry of the "nodes" array is loaded.
            TreeNode root = ReadNodeFromJson(jsonNode["nodes"][0], useShortcuts);
            if (trv != null)
            {
                trv.Nodes.Clear();
                trv.Nodes.Add(root);
            }
        }

        public TreeNode ReadNodeFromJson(JSONNode jsonNode, bool useShortcuts = false)
        {
            TreeNode tn = new TreeNode();
            tn.Text = jsonNode["text"].Value;
            tn.Tag = NodeData.FromJson(jsonNode["nodeData"], useShortcuts);
            JSONArray children = jsonNode["children"].AsArray;
            for (int i = 0; i < children.Count; i++)
            {
                tn.Nodes.Add(ReadNodeFromJson(children[i], useShortcuts));
            }
            SetNodeImage(tn);
            return tn;
        }

        protected static void SetNodeImage(TreeNode node)
        {
            NodeData nodeData = node.Tag as NodeData;
            // Index 0 is a document, 1 an open folder, 2 a closed folder and 3 a shortcut,
            // matching the add order in SetTreeImages. The folder test comes first, so a folder
            // that is also a shortcut gets a folder icon.
            if (nodeData.type == 1)
            {
                if (node.IsExpanded)
                {
                    node.ImageIndex = 1;
                }
                else
                {
                    node.ImageIndex = 2;
                }
            }
            else if (nodeData.shortcut)
            {
                node.ImageIndex = 3;
            }
            else
            {
                node.ImageIndex = 0;
            }
            // The selected image uses the same index, so a node's icon does not change when it is
            // selected.
            node.SelectedImageIndex = node.ImageIndex;
        }

        public static void SetTreeImages(TreeView trv)
        {
            // Replaces any existing image list. The icons are loaded from relative paths under the
            // current working directory, and the order of the Add calls sets indices 0 to 3.
            trv.ImageList = new ImageList();
            trv.ImageList.Images.Add(System.Drawing.Icon.ExtractAssociatedIcon("./document.ico").ToBitmap());
            trv.ImageList.Images.Add(System.Drawing.Icon.ExtractAssociatedIcon("./folder_open.ico").ToBitmap());
            trv.ImageList.Images.Add(System.Drawing.Icon.ExtractAssociatedIcon("./folder_closed.ico").ToBitmap());
            trv.ImageList.Images.Add(System.Drawing.Icon.ExtractAssociatedIcon("./shortcut.ico").ToBitmap());
        }
    }
}
