/*
 * Runs each part of the library once, in a fixed order, inside a try whose finally stops the log;
 * the log dump is printed afterwards. GameLog.Init comes first so that the console lines written
 * later reach the log files. A four-node tagged tree is written to a binary stream and read back.
 * It is then turned into indented JSON text, parsed back into the same view and given its icons.
 * After a spell check, a rope is stepped 100 times while its connection point moves right, and
 * each mass position is printed. Last, a song is played through StandInFramework with a handler
 * that prints every state change.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Common;
using Common.gamestate;
using Common.io;
using Common.physics;
using Common.stubs;
using SimpleJSON;

namespace Example
{
    /// <summary>
    /// Uses each part of the library once; run it from its build output folder, where the icons
    /// and the word list are.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Builds a node whose NodeData tag holds the item index that GetNodeFromIdx is asked for
        /// below and the type (1 folder, 0 document).
        /// </summary>
        private static TreeNode Node(string text, int itemIdx, int type, params TreeNode[] children)
        {
            return new TreeNode(text, children) { Tag = new NodeData { itemIdx = itemIdx, type = type } };
        }

        public static void Main()
        {
            GameLog.Init("logs");
            try
            {
                // Tree store: binary and JSON text round trips, then the icons.
                TreeManager trees = new TreeManager();
                TreeView view = new TreeView();
                view.Nodes.Add(Node("Project", 1, 1, Node("notes.txt", 2, 0), Node("Assets", 3, 1, Node("hero.png", 4, 0))));
                MemoryStream stream = new MemoryStream();
                trees.WriteNodes(new BinaryWriter(stream), view);
                // Rewinds the stream after writing; without this, ReadNodes would start reading at
                // the end of the written data.
                stream.Position = 0;
                TreeNode fromBinary = TreeManager.ReadNodes(new BinaryReader(stream));
                Console.WriteLine("Binary load: " + fromBinary.Text + " with " + fromBinary.Nodes.Count + " children, item 4 is " + TreeManager.GetNodeFromIdx(4, fromBinary).Text);
                string json = trees.GetJson(view).ToString(JSONTextMode.Indent);
                // The parsed text is loaded back into the same view that produced it, so the tree
                // goes through a JSON round trip.
                trees.ReadNodesFromJson(JSONNode.Parse(json), view);
                Console.WriteLine("JSON text:\n" + json);
                TreeManager.SetTreeImages(view);
                Console.WriteLine("Icons loaded: " + view.ImageList.Images.Count);

                // Console and log.
                GameConsole.WriteLine("Example started");
                GameConsole.WriteLine("Rope and music next");

                // Spell check.
                Spellcheck.Init();
                Console.WriteLine("Unknown words: " + string.Join(", ", Spellcheck.Check("The quick brwn fox jumps over the lazy dgo.")));

                // Rope: the connection point moves right and drags the rope after it.
                RopeSimulation rope = new RopeSimulation(RopeSimulation.FIXED_COUNT, 1f, 50f, 2f, 0.2f, new Vector2(0, RopeSimulation.GRAVITY), 0.05f, 0, 0, 0, 0);
                // At 1 unit per second, 100 steps of 0.01 move the connection point 1 unit to the
                // right.
                rope.ropeConnectionVel = new Vector2(1, 0);
                for (int step = 0; step < 100; step++)
                {
                    rope.Operate(0.01f);
                }
                for (int a = 0; a < rope.numOfMasses; a++)
                {
                    Console.WriteLine("Mass " + a + ": (" + rope.GetMass(a).pos.X.ToString("F2") + ", " + rope.GetMass(a).pos.Y.ToString("F2") + ")");
                }

                // Music through the stand-in backend.
                FrameworkImpl.impl = new StandInFramework();
                MediaPlayer.MediaStateChanged += (sender, e) => Console.WriteLine("Media state changed to " + MediaPlayer.State);
                MediaPlayer.Play(new Song());
            }
            finally
            {
                // In finally so the log is stopped even when a step above throws; the dump below
                // is read only after this.
                GameLog.OnExiting();
            }
            Console.WriteLine("Log dump:");
            Console.WriteLine(string.Join("\n", GameLog.GetAllLogsDump()));
        }
    }
}
