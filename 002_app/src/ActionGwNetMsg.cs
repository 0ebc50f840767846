/*
 * Holds string constants naming the action_id and body_left keys, nested in GwNameSpace; the outer
 * class has no other members.
 */
using System.Windows.Forms;
using log4net;
using Cross.Models;
using Cross.Helper;
using bstcs;
using bstcs.Common.Communications;
using bstcs.Util;
using bstcs.Helper;
using Newtonsoft;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace app
{
    public class ActionGwNetMsg
    {
        public class GwNameSpace
        {
            public const string Name_action_id = "action_id";
            public const string Name_body_left = "body_left";
        }
    }
}
