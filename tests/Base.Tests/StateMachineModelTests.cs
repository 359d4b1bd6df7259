using System.IO;
using System.Xml.Serialization;
using CS.Math3D;
using DRANEBEX.AI;
using Xunit;

namespace Base.Tests
{
    public class StateMachineModelTests
    {
        static SM_Node Node(string adv)
        {
            SM_Node n = new SM_Node();
            n.Init();
            n.State.Adv_State = adv;
            return n;
        }

        [Fact]
        public void ProjectKeepsItsXmlShapeThroughSaveAndLoad()
        {
            SM_AI ai = new SM_AI();
            ai.Init();
            ai.Nodes0.Add(Node(""));
            ai.GVariables.Add(new VariableDesp { Name = "count", VarType = VariableType.GenericTypeInt8, InitialValue = "0" });
            XmlSerializer xs = new XmlSerializer(typeof(SM_AI));
            StringWriter sw = new StringWriter();
            xs.Serialize(sw, ai);
            string xml = sw.ToString();
            // XmlSerializer encodes a space in an element name as _x0020_, so the element is named
            // "SM Nodes0" in the model.
            Assert.Contains("<SM_x0020_Nodes0>", xml);
            // Element names are matched exactly as the model declares them. Saved projects are
            // read back by these names.
            Assert.Contains("<Varibles>", xml);
            Assert.Contains("<GVar>", xml);

            SM_AI back = (SM_AI)xs.Deserialize(new StringReader(xml));
            Assert.Single(back.Nodes0);
            // Node's Init fills four actuators, and all four survive the load.
            Assert.Equal(4, back.Nodes0[0].Action.actuators.Count);
            Assert.Equal("count", back.GVariables[0].Name);
            // tree_max_depth is static, so XML does not carry it; the assert only pins its value.
            Assert.Equal(3, SM_AI.tree_max_depth);
        }

        [Fact]
        public void InitReservesNamesAndSharesTheFirstNodeLevel()
        {
            SM_AI ai = new SM_AI();
            ai.Init();
            Assert.Contains("AILoop", ai.DefinedWords);
            Assert.Contains("main", ai.DefinedWords);
            // Reserved words are case-sensitive: "main" is reserved, "MAIN" is not.
            Assert.DoesNotContain("MAIN", ai.DefinedWords);
            // After Init, Nodes and Nodes0 are one list object, so adding to either adds to both.
            Assert.Same(ai.Nodes0, ai.Nodes);
            Assert.Null(ai.ProjectName);
        }

        [Fact]
        public void AdvancedStatementsAreFoundInStatesNodesAndFunctions()
        {
            SM_AI ai = new SM_AI();
            // There is no Init here, so the check runs on a bare model. An empty Adv_State does
            // not count as an advanced statement.
            ai.Nodes3.Add(Node(""));
            Assert.False(ai.HasAdvStatements());
            ai.Nodes3.Add(Node("x > 1"));
            Assert.True(ai.HasAdvStatements());

            SM_AI f = new SM_AI();
            // A function body alone, with no nodes at all, is enough.
            f.funcLoopStart = "Duration = 0;";
            Assert.True(f.HasAdvStatements());
        }

        [Fact]
        public void EulerAnglesSurviveTheQuaternionRoundTrip()
        {
            // A 75° pitch stays clear of ±90°, where the conversion back cannot tell the other two
            // angles apart.
            Vector3 e = new Vector3(10, 75, -20);
            Vector3 back = CMath.QuaternionToEuler(CMath.EulerToQuaternion(e));
            Assert.True((back - e).magnitude < 0.01f, back.ToString());
            Vector4 q = CMath.EulerToQuaternion(new Vector3(0, 90, 0));
            // 90° about Y gives q = (0, sin 45°, 0, cos 45°), about (0, 0.7071, 0, 0.7071).
            Assert.Equal(0.7071, q.Y, 3);
            Assert.Equal(0.7071, q.W, 3);
        }
    }
}
