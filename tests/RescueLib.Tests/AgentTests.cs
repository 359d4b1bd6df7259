using System;
using System.Collections.Generic;
using CS.Math3D;
using CS.Rescue.Lib;
using CS.Rescue.Map;
using Xunit;

namespace RescueLib.Tests
{
    [Collection("CurrentDirectory")]
    public class AgentTests
    {
        [Fact]
        public void MovingAgentsStayOnTheFieldClearOfObstaclesAndRobots()
        {
            // The obstacle sits at the field's centre. The field is moved to Z = 10 (world B), so
            // agent positions are made field-relative before each check.
            FieldLayout layout = new VirtualEnv().World2;
            layout.FieldObjects.Add(new FieldObject { ObjType = FieldObjectType.Obstacle, CX = 0, CY = 0, width = 1.2f, height = 0.8f });
            FieldDesigner field = new FieldDesigner();
            field.LoadField2016(ref layout);
            field.Position = new Vector3(0, 0, 10);

            BRASAREL_Entity robot = new BRASAREL_Entity();
            // Field-relative, this robot stands at (1.2, 0.8).
            robot.Position = new Vector3(1.2f, 0, 10.8f);
            List<BRASAREL_Entity> moving = new List<BRASAREL_Entity> { robot };
            IAgent agent = new IAgent("Agent.obj", field, moving);
            // The agent's list of moving objects also holds the agent itself.
            moving.Add(agent);
            agent.SetMovingObjs(moving);
            Vector3 start = agent.Position;
            float last = 0;

            for (int i = 0; i < 2000; i++)
            {
                agent.Move();
                Vector3 p = agent.Position - field.Position;
                Assert.False(field.IsOutField_NoFrame(p.X, p.Z));
                Assert.False(field.IsInArea(p.X, p.Z, 0, GameAreaType.Obstacle));
                float d = (p - new Vector3(1.2f, 0, 0.8f)).magnitude;
                // The agent may be nearer than 0.3 to the robot only while moving away from it.
                // The distance must not shrink inside that radius.
                Assert.True(d >= 0.3f || d >= last);
                last = d;
            }
            Assert.NotEqual(start, agent.Position);
            // ResetPose puts the agent back exactly at its start position.
            agent.ResetPose();
            Assert.Equal(start, agent.Position);
        }
    }
}
