using System.IO;
using SimpleJSON;

namespace Common
{
    /// <summary>
    /// Tag of a tree node: the item it stands for, its type (0 document, 1 folder, 2 placeholder)
    /// and whether it is a shortcut. The shortcut flag is read back only when useShortcuts is set.
    /// </summary>
    public class NodeData
    {
        public int itemIdx;
        public int type;
        public bool shortcut;

        public NodeData()
        {
        }

        public NodeData(BinaryReader reader, bool useShortcuts)
        {
            itemIdx = reader.ReadInt32();
            type = reader.ReadInt32();
            bool storedShortcut = reader.ReadBoolean();
            shortcut = useShortcuts && storedShortcut;
        }

        public void Write(BinaryWriter writer)
        {
            writer.Write(itemIdx);
            writer.Write(type);
            writer.Write(shortcut);
        }

        public JSONNode GetJson(bool useShortcuts)
        {
            JSONObject json = new JSONObject();
            json["itemIdx"] = itemIdx;
            json["type"] = type;
            if (useShortcuts)
            {
                json["shortcut"] = shortcut;
            }
            return json;
        }

        public static NodeData FromJson(JSONNode json, bool useShortcuts)
        {
            NodeData nodeData = new NodeData();
            nodeData.itemIdx = json["itemIdx"].AsInt;
            nodeData.type = json["type"].AsInt;
            if (useShortcuts)
            {
                nodeData.shortcut = json["shortcut"].AsBool;
            }
            return nodeData;
        }
    }
}
