using System.Collections.Generic;
using System.IO;

namespace Game.Tests
{
    // The battle: sector A* on a ship's navigation, and a region battle run by the engine stand-in.
    [Collection("StandIn")]
    public class BattleTests
    {
        class Walker : Util.AStar.CharacterInterFace
        {
            readonly List<Util.AStar.SAStarData> opened = new List<Util.AStar.SAStarData>();
            readonly List<Util.AStar.SAStarData> closed = new List<Util.AStar.SAStarData>();
            public List<Util.AStar.SAStarData> GetOpenedList() { return opened; }
            public List<Util.AStar.SAStarData> GetClosedList() { return closed; }
        }

        // On a fresh stand-in with the A* manager: a deck, a ladder at x -5 and a quarterdeck at its top;
        // the ladder splits the deck. The walk starts on the deck's right and ends on the quarterdeck.
        static NaviStage Ship(out NaviSector ladder, out NaviSector start, out NaviSector goal)
        {
            Runtime.Boot(Path.Combine(Path.GetTempPath(), "BattleTests"), null, 0.04f);
            new GameObject("AStar").AddComponent<AStarManager>();
            var stage = new GameObject("Stage").AddComponent<NaviStage>();
            stage.transform.position = new Vector3(30, 2, 0);
            stage.AddSector(new Vector2(-10, 0), new Vector2(10, 0), Enums.Navi.MoveType.SIDE);
            stage.AddSector(new Vector2(-10, 3), new Vector2(-5, 3), Enums.Navi.MoveType.SIDE);
            ladder = stage.AddSector(new Vector2(-5, 0), new Vector2(-5, 3), Enums.Navi.MoveType.CROSS);
            start = Under(stage, 6, 0.5f);
            goal = Under(stage, -8, 3.5f);
            return stage;
        }

        static NaviSector Under(NaviStage stage, float x, float y)
        {
            Vector2 ground = new Vector2();
            Vector2 from = stage.GetWorldPos() + new Vector2(x, y);
            return stage.GetCurMySector(from, from + Vector2.down * 100f, ref ground, false);
        }

        [Fact]
        public void AStarFindsThePathUpTheLadder()
        {
            NaviStage stage = Ship(out NaviSector ladder, out NaviSector start, out NaviSector goal);
            Assert.Equal(4, stage.GetNaviSectors().Count);
            Assert.NotSame(start, goal);
            Assert.True(NaviSector.IsNeighborSector(ladder, goal));

            var walker = new Walker();
            Util.AStar.CleanList(walker);
            Assert.Same(goal, Util.AStar.AStar_Sector(start, goal, walker, goal.GetCenterWorldPos(), 200));

            var path = new List<NaviSector>();
            for (var step = Util.AStar.GetResult(goal, walker); step != null; step = step.pParent)
                path.Add(step.pSector);
            path.Reverse();
            Assert.Same(start, path[0]);
            Assert.Same(ladder, path[path.Count - 2]);
            Assert.Same(goal, path[path.Count - 1]);
            Assert.Equal(Enums.Navi.MoveType.CROSS, path[path.Count - 2].GetMoveType());
            // Each step is to a linked sector, through the point they share.
            for (int i = 1; i < path.Count; i++)
                Assert.NotNull(path[i - 1].GetNextPoint(path[i]));
        }

        [Fact]
        public void AStarRefusesAPathWhenTheLadderIsGone()
        {
            NaviStage stage = Ship(out NaviSector ladder, out NaviSector start, out NaviSector goal);

            stage.RemoveSector(ladder);
            var walker = new Walker();
            Util.AStar.CleanList(walker);
            Assert.Null(Util.AStar.AStar_Sector(start, goal, walker, goal.GetCenterWorldPos(), 200));
            Assert.Null(Util.AStar.GetResult(goal, walker));
            // Within the deck the walk is still open.
            Util.AStar.CleanList(walker);
            NaviSector deckLeft = Under(stage, -8, 0.5f);
            Assert.Same(deckLeft, Util.AStar.AStar_Sector(start, deckLeft, walker, deckLeft.GetCenterWorldPos(), 200));
        }
    }
}
