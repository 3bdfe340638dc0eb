using UnityEngine;

/// <summary>
/// Plain class, not a MonoBehaviour, holding the contents of one map block.
/// </summary>
public class Block {
	
	// block object 가지고 있고.
	public Wall wall ;
	public FloorTile floorTile;
	
	// 설치 가능한 오브젝트
	public PlaceableObject blockObject;
}
