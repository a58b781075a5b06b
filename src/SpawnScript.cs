/*
 * Builds the whole level floor once, from Awake. Spawn moves an x cursor, posCurrent, from -8
 * until it passes the level end, and each Plataforma call places a thin wall, a left cap, some
 * middle pieces and a right cap at one of three heights, advancing the cursor. Near the start and
 * the end only medium platforms are placed.
 */
using UnityEngine;

/// <summary>
/// Spawn script.
/// </summary>
public class SpawnScript : MonoBehaviour {
	
	// Tipo de plataforma
	private const int PLAT_BAJO = 0;
	private const int PLAT_MEDIO = 1;
	private const int PLAT_ALTO = 2;
	
	// Siguiente nivel
	private int nextLevelDelta; 
	
	// prefab bloques
	private GameObject[] oBloques;
	
	// control de coordenadas
	private float posCurrent = -8; 
	
	// ultimo bloque
	private int ultimoBloque = PLAT_MEDIO;
	/// <summary>
	/// Added into every advance, so neighbouring pieces overlap by 0.1 instead of leaving a gap.
	/// </summary>
	private float platOverLap = -0.1f;
	
	// mete banderas para inicio y fin
	private bool noBanderaLargada = true;
	private bool noBanderaLlegada = true;
	
	
	void Awake () {
		
		// bloques
		oBloques = new GameObject[12];
		// Index 0 is the wall; each height has three consecutive entries, left, centre and right,
		// starting at 1, 4 or 7.
		oBloques[0] = Resources.Load<GameObject>("Prefabs/Wall"); 
		
		oBloques[1] = Resources.Load<GameObject>("Prefabs/Floor-Small-L");
		oBloques[2] = Resources.Load<GameObject>("Prefabs/Floor-Small-C");
		oBloques[3] = Resources.Load<GameObject>("Prefabs/Floor-Small-R");
		
		oBloques[4] = Resources.Load<GameObject>("Prefabs/Floor-Medium-L");
		oBloques[5] = Resources.Load<GameObject>("Prefabs/Floor-Medium-C");
		oBloques[6] = Resources.Load<GameObject>("Prefabs/Floor-Medium-R");
		
		oBloques[7] = Resources.Load<GameObject>("Prefabs/Floor-Big-L");
		oBloques[8] = Resources.Load<GameObject>("Prefabs/Floor-Big-C");
		oBloques[9] = Resources.Load<GameObject>("Prefabs/Floor-Big-R");
		
		// especiales
		oBloques[10] = Resources.Load<GameObject>("Prefabs/Floor-Start"); 
		oBloques[11] = Resources.Load<GameObject>("Prefabs/Floor-End"); 
		
		nextLevelDelta = DecafManager.nextLevelDelta;
		
		Spawn();
	}
	
	private void Spawn() {
		
		// Stops once the cursor reaches nextLevelDelta + 5; the last platform may run past it.
		while (posCurrent < (nextLevelDelta + 5) ) {
			
			if (posCurrent < 2) {
				Plataforma(PLAT_MEDIO,1,1);
			} else if (posCurrent > ( nextLevelDelta -7) ) {
				Plataforma(PLAT_MEDIO,1,1);
			} else {
				
				// After medium comes low or high at even odds, after high comes low or medium, and
				// after low always medium, so this branch never repeats the previous height.
				if (ultimoBloque == PLAT_MEDIO) {
					
					int numRand = Random.Range(0,2);
					
					switch (numRand) {
						case 0: 
							Plataforma(PLAT_BAJO,1,3);
							break;
						case 1:
							Plataforma(PLAT_ALTO,1,3);
							break;
					}
				
				} else if (ultimoBloque == PLAT_ALTO) {
					
					int numRand = Random.Range(0,2);
					
					switch (numRand) {
						case 0: 
							Plataforma(PLAT_BAJO,2,3);
							break;
						case 1:
							Plataforma(PLAT_MEDIO,1,3);
							break;
					}
				
				} else {
					
					Plataforma(PLAT_MEDIO,1,3);
					
				} 
			
			} // else
			
		} // while
		
	}
	
	/// tipo : tipo de plataforma
	private void Plataforma (int tipo, int largoMinimo = 1, int largoMaximo = 3) {
	
		float tempY = 0;
		float tempHeight = 0;
		int tempIndex = 0;
	
		switch (tipo) {
			case PLAT_BAJO:
				tempIndex = 1;
				tempY = -3.25f;
				tempHeight=0f;
				break;
			case PLAT_MEDIO:
				tempIndex = 4;
				tempY = -2.65f;
				tempHeight= 2.5f;
				break;
			case PLAT_ALTO:
				tempIndex = 7;
				tempY = -2.1f;
				tempHeight=3.5f;
				break;
			default:
				Debug.Break();
				break;
		}
		
		// degradado izq
		var objWall = Instantiate(oBloques[0], new Vector3(posCurrent-  0.02f ,tempY,0), Quaternion.identity) as GameObject;
		BoxCollider2D objWallCollider = (BoxCollider2D) objWall.collider2D;  
		
		// izq
		GameObject prefabLeft = oBloques[tempIndex];
		// Centred half its width past the cursor, so the piece's left edge sits on posCurrent.
		Instantiate(prefabLeft, new Vector3(posCurrent + (prefabLeft.renderer.bounds.size.x/2) ,tempY,0), Quaternion.identity);
		
		objWallCollider.size = new Vector2( 0.02f, tempHeight);
		
		posCurrent = posCurrent + prefabLeft.renderer.bounds.size.x + platOverLap;
		
		
		// mid
		GameObject prefabMid = oBloques[tempIndex+1];
		// Integer Random.Range excludes the maximum: (1,3) gives 1 or 2 middle pieces, (2,3)
		// always 2, and (1,1) returns 1.
		int iterations = Random.Range(largoMinimo,largoMaximo);
		
		for (int i = 0; i< iterations; i++ ) {
			
			Instantiate(prefabMid, new Vector3(posCurrent+ (prefabMid.renderer.bounds.size.x/2),tempY,0), Quaternion.identity);
			
			posCurrent = posCurrent + prefabMid.renderer.bounds.size.x + platOverLap;
		}
		
		// right
		GameObject prefabRight = oBloques[tempIndex+2];
		Instantiate(prefabRight, new Vector3(posCurrent+ (prefabRight.renderer.bounds.size.x/2),tempY,0), Quaternion.identity);
		// Only half the right cap's width is added: a cap 1 wide placed at cursor 5 is centred at
		// 5.5, and the cursor moves to 5.4.
		posCurrent = posCurrent + (prefabRight.renderer.bounds.size.x/2) + platOverLap;
		
		// primer bloque
		if (noBanderaLargada && posCurrent > 0 ) {
			noBanderaLargada = false;
			Instantiate(oBloques[10], new Vector3(0-4.5f,0-0.5f,0), Quaternion.identity);
		}
		
		// ultimo bloque
		if (noBanderaLlegada && posCurrent > nextLevelDelta) {
			noBanderaLlegada = false;
			Instantiate(oBloques[11], new Vector3(nextLevelDelta+3.5f,0-0.5f,0), Quaternion.identity);
		}
		
		ultimoBloque = tipo;
		
	}
}
