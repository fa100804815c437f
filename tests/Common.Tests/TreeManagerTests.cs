/*
 * Round-trips a three-level tree through TreeManager's binary and JSON formats and compares the
 * result node by node. It compares text, item index, type, shortcut flag, image index and child
 * count. Each node carries a NodeData tag, and AssertSameTree walks the children in order. Other
 * tests cover lookup by item index, the per-node queries and icon loading.
 */
using System.IO;
using System.Windows.Forms;
using Common;
using SimpleJSON;
using Xunit;

namespace Common.Tests
{
    public class TreeManagerTests
    {
        /// <summary>
        /// A new manager is built for each test instance. It serves the instance methods; reading
        /// and lookup are called statically.
        /// </summary>
        private readonly TreeManager manager = new TreeManager();

        /// <summary>
        /// The Tag is the NodeData that TreeManager reads and writes. MakeTree uses type 1 for
        /// folders, 0 for items and 2 for the placeholder.
        /// </summary>
        private static TreeNode Node(string text, int itemIdx, int type, bool shortcut = false, params TreeNode[] children)
        {
            TreeNode node = new TreeNode(text, children);
            node.Tag = new NodeData { itemIdx = itemIdx, type = type, shortcut = shortcut };
            return node;
        }

        /// <summary>
        /// Root folder > (Docs folder > (a document with quotes and backslashes, a shortcut), a
        /// placeholder).
        /// </summary>
        private static TreeView MakeTree()
        {
            TreeView view = new TreeView();
            view.Nodes.Add(Node("Root", 1, 1, false,
                Node("Docs", 2, 1, false,
                    Node("Say \"hi\" in C:\\docs", 3, 0),
                    Node("Link", 4, 0, true)),
                Node("Later", 5, 2)));
            return view;
        }

        private static void AssertSameTree(TreeNode expected, TreeNode actual, bool useShortcuts)
        {
            NodeData expectedData = (NodeData)expected.Tag;
            NodeData actualData = (NodeData)actual.Tag;
            Assert.Equal(expected.Text, actual.Text);
            Assert.Equal(expectedData.itemIdx, actualData.itemIdx);
            Assert.Equal(expectedData.type, actualData.type);
            // The shortcut flag should survive loading only when shortcuts are enabled; otherwise
            // it comes back false.
            Assert.Equal(useShortcuts && expectedData.shortcut, actualData.shortcut);
            // Expected icon: 2 for any folder, 3 for a kept shortcut, 0 for everything else,
            // including the placeholder.
            int image = expectedData.type == 1 ? 2 : (useShortcuts && expectedData.shortcut ? 3 : 0);
            Assert.Equal(image, actual.ImageIndex);
            Assert.Equal(expected.Nodes.Count, actual.Nodes.Count);
            for (int i = 0; i < expected.Nodes.Count; i++)
            {
                AssertSameTree(expected.Nodes[i], actual.Nodes[i], useShortcuts);
            }
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void BinarySaveAndLoadGivesTheSameTree(bool useShortcuts)
        {
            TreeView saved = MakeTree();
            MemoryStream stream = new MemoryStream();
            manager.WriteNodes(new BinaryWriter(stream), saved);
            // Rewind after writing so the reader starts at the first byte.
            stream.Position = 0;

            TreeView loaded = new TreeView();
            // The stale node checks that ReadNodes replaces existing nodes; Assert.Single fails if
            // they are kept.
            loaded.Nodes.Add("stale");
            TreeManager.ReadNodes(new BinaryReader(stream), loaded, useShortcuts);

            Assert.Single(loaded.Nodes);
            AssertSameTree(saved.Nodes[0], loaded.Nodes[0], useShortcuts);
        }

        [Fact]
        public void JsonTextSaveAndLoadGivesTheSameTree()
        {
            TreeView saved = MakeTree();
            // Indented output also checks that the parser accepts formatted text.
            string text = manager.GetJson(saved, true).ToString(JSONTextMode.Indent);

            TreeView loaded = new TreeView();
            manager.ReadNodesFromJson(JSONNode.Parse(text), loaded, true);

            AssertSameTree(saved.Nodes[0], loaded.Nodes[0], true);
            // This overload is compared without shortcuts, so the Link child must lose its flag
            // and icon.
            TreeNode docs = manager.ReadNodeFromJson(JSONNode.Parse(manager.GetJson(saved.Nodes[0].Nodes[0]).ToString()));
            AssertSameTree(saved.Nodes[0].Nodes[0], docs, false);
        }

        [Fact]
        public void NodeQueriesReadTheNodeData()
        {
            TreeNode root = MakeTree().Nodes[0];

            TreeNode link = TreeManager.GetNodeFromIdx(4, root);
            Assert.Equal("Link", link.Text);
            Assert.Equal(4, TreeManager.GetNodeItemIdx(link));
            Assert.Equal(0, TreeManager.GetNodeType(link));
            Assert.True(manager.IsNodeShortcut(link));
            Assert.False(manager.IsNodeFolder(link));
            Assert.True(manager.IsNodeFolder(TreeManager.GetNodeFromIdx(2, root)));
            Assert.True(manager.IsNodePlaceholder(TreeManager.GetNodeFromIdx(5, root)));
            // Index 1 is the root passed in, and null shows the search covers only its
            // descendants.
            Assert.Null(TreeManager.GetNodeFromIdx(1, root));
            Assert.Null(TreeManager.GetNodeFromIdx(99, root));
        }

        [Fact]
        public void SetTreeImagesLoadsTheFourIcons()
        {
            TreeView view = MakeTree();

            TreeManager.SetTreeImages(view);

            Assert.Equal(4, view.ImageList.Images.Count);
        }
    }
}
