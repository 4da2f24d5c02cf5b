/*
 * Runs an A* search over NaviSector nodes joined by linkedSectors, with per-character open and
 * closed lists behind CharacterInterFace and node objects drawn from the AStarManager pool.
 * AStar_Sector seeds the start node, then repeatedly expands the current node with PathFind, sorts
 * the open list by fF and takes its cheapest entry. It stops when it reaches the destination, runs
 * out of candidates or hits the iteration cap. The route is read back through each node's pParent
 * chain. The lists persist between searches until CleanList returns their nodes to the pool and
 * empties them.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Util
{
	public class AStar
	{
		/// <summary>
		/// Created lazily by the compare property and shared by every sort.
		/// </summary>
		private static AstarCompare compareFiled;

		private static AstarCompare compare
		{
			get
			{
				if (compareFiled == null)
				{
					compareFiled = new AstarCompare();
				}

				return compareFiled;

			}

		}
		public interface CharacterInterFace
		{
			List<SAStarData> GetOpenedList();
			List<SAStarData> GetClosedList();
        }
		/// <summary>
		/// Pooled search node: fG is the cost so far, fH the straight distance to the target point,
		/// fF the weighted sum used for ordering, and pParent the node it was reached from.
		/// </summary>
		public class SAStarData
		{
			public NaviSector pSector;
			public float fF;
			public float fH;
			public float fG; 
			public SAStarData pParent;
		};

        /// <summary>
        /// Orders nodes by ascending fF, so after a sort the cheapest candidate sits at index 0;
        /// ties return 0, and because List.Sort is not stable, tied nodes may swap places.
        /// </summary>
        private class AstarCompare : IComparer<SAStarData>
        {
            // Methods
            public int Compare(SAStarData pA, SAStarData pB)
            {
                if (pA.fF < pB.fF)
                {
                    return -1;
                }
                if (pA.fF > pB.fF)
                {
                    return 1;
                }
                return 0;
            }
        }

		/// <summary>
		/// Linear search of the open list for the node on a given sector; it returns null when that
		/// sector is not open, including when the sector is only on the closed list.
		/// </summary>
		public static SAStarData GetResult(NaviSector pDirection, CharacterInterFace _CharacterInterFace)
		{
			for (int i = 0, cnt = _CharacterInterFace.GetOpenedList().Count; i < cnt; ++i)
			{
				if (pDirection == _CharacterInterFace.GetOpenedList()[i].pSector)
				{
					return _CharacterInterFace.GetOpenedList()[i];
				}
			}

			return null;
		}

		/// <summary>
		/// Every node on both lists goes back to the pool before the lists are cleared, because
		/// clearing first would drop the references the pool needs.
		/// </summary>
		public static void CleanList(CharacterInterFace _CharacterInterFace)
		{
            List<SAStarData> closedList = _CharacterInterFace.GetClosedList();
			List<SAStarData> openedList = _CharacterInterFace.GetOpenedList();

			for (int i = 0; i < closedList.Count; ++i)
			{
				AStarManager.Instance.UnuseAstarData(closedList[i]);
			}
			for (int i = 0; i < openedList.Count; ++i)
			{
				AStarManager.Instance.UnuseAstarData(openedList[i]);
			}
			closedList.Clear();
			openedList.Clear();
		}

		/// <summary>
		/// Example: with parent fG 10, sector length 4 and either sector CROSS, fG = 10 + 4 × 1.3 =
		/// 15.2; with fH 5, fF = 15.2 + 15 = 30.2. Weighting fH by 3 pulls the search toward the
		/// target point more strongly than exact shortest cost would.
		/// </summary>
		public static void SetCalculateFGH(SAStarData pMyData, Vector2 xvDirectionPos,
									 SAStarData pParent)
		{
			pMyData.pParent = pParent;

            float fLenth = pMyData.pSector.length;
            
			Vector2 xvLength = xvDirectionPos - pMyData.pSector.GetCenterWorldPos();

            float movetypeWeight = 1f;
            if ( pMyData.pSector.GetMoveType() == Enums.Navi.MoveType.CROSS || pParent.pSector.GetMoveType() == Enums.Navi.MoveType.CROSS)
            {
                movetypeWeight = 1.3f;
            }
            pMyData.fG = pParent.fG + fLenth * movetypeWeight;

            // The heuristic measures from this sector's centre to xvDirectionPos, not to the
            // destination sector itself.
            fLenth = xvLength.magnitude;
			pMyData.fH = fLenth;
			pMyData.fF = (pMyData.fG + pMyData.fH *3);
		}
        

        /// <summary>
        /// Expands one node: moves it from the open list to the closed list, then opens or reprices
        /// each linked sector.
        /// </summary>
        public static void PathFind(SAStarData pSector_Now, NaviSector pSector_Direction,
                                    CharacterInterFace _CharacterInterFace, Vector2 xvPos)
		{
            List<SAStarData> openedList = _CharacterInterFace.GetOpenedList();
            List<SAStarData> closedList = _CharacterInterFace.GetClosedList();

			//자신의 블럭은 오픈 리스트에서 제거 + 중복 방지
			for (int idx = 0; idx < openedList.Count; ++idx)
			{
				SAStarData astarData = openedList[idx];

				if (astarData == pSector_Now)
				{
					openedList.Remove(astarData);

					if (closedList.Contains(pSector_Now) == false)
					{
						closedList.Add(pSector_Now);//최초 시작에서만 없는거다...
					}

					break;
				}
			}

			// These early returns come after the node has already been moved to the closed list.
			if (pSector_Now.pSector == null)
			{
				return;
			}

			if (pSector_Direction == null)
			{
				return;
			}

		    //상,하,좌,우 중에 오픈했어도 다른 조건으로 더 active할 수 있기에 섹터의 방향별 다음 섹터목록에서 확인. 
            for (int linkNum = 0;linkNum < pSector_Now.pSector.linkedSectors.Count ; linkNum++)
            {
				NaviSector pNextSector = pSector_Now.pSector.linkedSectors[linkNum];

                if (pNextSector == null)
				{
					continue;
                }

				//상,하,좌,우 중에 오픈했어도 다른 조건으로 더 active할 수 있기에 찾아오면서 확인. 
                SAStarData pPrevData = null;

				//ClosedList
                for (int index = 0; index < closedList.Count; ++index)
                {
                    SAStarData pData = closedList[index];
                    if (pData.pSector == pNextSector)
                    {
                        pPrevData = pData;
                        break;
                    }
                }

                // Sectors that are already closed are never reopened.
                if (pPrevData != null)
						continue;

				//OpenedList
                pPrevData = null;
                for (int idx = 0; idx < openedList.Count; ++idx)
                {
                    SAStarData pData = openedList[idx];
                    if (pData.pSector == pNextSector)
                    {
                        pPrevData = pData;
                        break;
                    }
                }

                //처음에는 pPrev 가  null이다 있을리 없지
                if (pPrevData == null)
                {
                    // New neighbour: take a pooled node, price it with the current node as parent
                    // and add it to the open list.
                    SAStarData pAstarData = AStarManager.Instance.GetAstarData();

                    pAstarData.pSector = pNextSector;

                    SetCalculateFGH(pAstarData, xvPos, pSector_Now);

                    openedList.Add(pAstarData);

                }
                else //있으면~
                {
                    // Already open: the cost through the current node is the centre distance,
                    // weighted 1.8 if either sector is CROSS, tripled and added to the current fG.
                    // For current fG 10 and a distance of 2 without CROSS, that is 10 + 6 = 16.
                    // Only if this beats the stored fG is the node reparented and repriced by
                    // SetCalculateFGH.
                    Vector3 xvLength = pSector_Now.pSector.GetCenterWorldPos() - pPrevData.pSector.GetCenterWorldPos();

                    float movetypeWeight = 1f;
                    if( pSector_Now.pSector.GetMoveType() == Enums.Navi.MoveType.CROSS || pPrevData.pSector.GetMoveType() == Enums.Navi.MoveType.CROSS) {
                        movetypeWeight = 1.8f;
                    }

                    float nNewLeng = xvLength.magnitude * movetypeWeight;
                    float nNewG = pSector_Now.fG + nNewLeng*3;

					if (nNewG < pPrevData.fG)
						{
							SetCalculateFGH(pPrevData, xvPos, pSector_Now);
							//대체
						}

				}
			}
    	 }

		public static void Result_Path(SAStarData pSector_Now)
		{
			SAStarData pParent = pSector_Now.pParent;

			if (pParent == null)
			{
				return;
			}
			Result_Path(pParent);
		}

		/// <summary>
		/// Returns the destination sector when it is reached, the current best open sector when the
		/// cap is exceeded, or null when the open list empties. A start equal to the destination
		/// returns at once without touching the lists.
		/// </summary>
		public static NaviSector AStar_Sector(NaviSector pSector_Start, NaviSector pSector_Direction,
													 CharacterInterFace _CharacterInterFace, Vector3 xvPos,
														int iMaxCalculateTime = 1000)
		{
			if (pSector_Start == pSector_Direction)
			{				
                return pSector_Direction;
			}

			SAStarData pFind = null;

			// An existing open node on the start sector is reused, so lists left over from an
			// earlier search affect this one unless CleanList ran first.
			List<SAStarData> openedList = _CharacterInterFace.GetOpenedList();

            for (int i = 0; i < openedList.Count; ++i)
			{
				SAStarData pSAStarData = openedList[i];

				if (pSAStarData.pSector == pSector_Start)
				{
					pFind = pSAStarData;
					break;
				}
			}

			if (pFind == null)
			{
				pFind = AStarManager.Instance.GetAstarData();
				pFind.fF = 0f;
				pFind.fG = 0f;
				pFind.fH = 0f;
				pFind.pParent = null;
				pFind.pSector = pSector_Start;

				_CharacterInterFace.GetOpenedList().Add(pFind);
			}

			// The cap is checked after the goal check and before the increment, so with the
			// default of 1000 the loop makes at most 1002 PathFind calls before it gives up.
			int iSafty = 0;

			while (true)
			{
				// xvPos is passed on as a Vector2, which drops z, so the heuristic distance is
				// planar.
				PathFind(pFind, pSector_Direction, _CharacterInterFace, xvPos);
				SortOpenedList(_CharacterInterFace);

				if (_CharacterInterFace.GetOpenedList().Count <= 0)
				{
					return null;
				}

				pFind = _CharacterInterFace.GetOpenedList()[0];//list의 0번째가 f값이 가장 낮은 순으로 첫번째

				if (pFind.pSector == pSector_Direction)
				{
					break;
				}

				if (iSafty > iMaxCalculateTime)
				{
					return pFind.pSector;
				}

				++iSafty;
			}

			return pFind.pSector;
		}


		public static void SortOpenedList(CharacterInterFace _CharacterInterFace)
		{
			_CharacterInterFace.GetOpenedList().Sort(compare);
		}
	};

}
