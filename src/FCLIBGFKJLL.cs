/*
 * Transforms a stored list of positions by a matrix into a cached list, then copies those cached
 * positions into lists the caller passes in, together with the matching UV and color entries. The
 * methods that take a Matrix4x4 rebuild mTransformed from KAJNIIBDLGA and, when asked, compute one
 * normal and one tangent from the matrix that are shared by every vertex. The methods that take
 * five lists read mTransformed, JLJJJLKIKGM and DEFBEDPCCJI at the same index. When a normals list
 * is given, they also append the shared normal and tangent. A transform call has to run before a
 * write call, because the writers read only the cache. The bool members report whether source
 * positions exist or whether the cache size matches the source size, and the clear methods empty
 * all four lists.
 */
using UnityEngine;

public class  FCLIBGFKJLL
{
	/// <summary>
	/// One normal shared by every vertex that a writer emits when a normals list is passed. It is
	/// the zero vector until a transform runs with generateNormals true, and no clear method resets
	/// it.
	/// </summary>
	private Vector3 mNormal;
	/// <summary>
	/// Shared tangent: xyz is the matrix-transformed right axis, normalized, and w is the literal
	/// written by whichever transform method ran last. Like mNormal, it survives the clear methods.
	/// </summary>
	private Vector4 mTangent;
	/// <summary>
	/// Untransformed source positions, read only by the transform methods and the count checks. Its
	/// count is the reference that the cache-size checks compare mTransformed against. This and the
	/// next two lists are public and created once here, and this class never replaces them, so any
	/// holder of a reference sees the same instances.
	/// </summary>
	public BNBIDMCCDEF<Vector3> KAJNIIBDLGA = new BNBIDMCCDEF<Vector3>();
	/// <summary>
	/// Read by the writers at the same index as mTransformed, so it must hold an entry for every
	/// index a writer visits. For example, if mTransformed has 4 entries, indices 0 to 3 must exist
	/// here.
	/// </summary>
	public BNBIDMCCDEF<Vector2> JLJJJLKIKGM = new BNBIDMCCDEF<Vector2>();
	/// <summary>
	/// Per-vertex colors, read in step with mTransformed and JLJJJLKIKGM. The same length
	/// requirement applies: one entry for every index the writers read.
	/// </summary>
	public BNBIDMCCDEF<Color> DEFBEDPCCJI = new BNBIDMCCDEF<Color>();
	/// <summary>
	/// Holds the result of the last transform call. Each transform method empties it before
	/// refilling, and an empty source leaves it empty, so it never mixes results from two calls.
	/// </summary>
	private BNBIDMCCDEF<Vector3> mTransformed = new BNBIDMCCDEF<Vector3>();
	/// <summary>
	/// All state comes from field initializers, so a new instance has four empty lists, a zero
	/// normal and a zero tangent. A writer called at this point emits nothing because the cache
	/// count is 0.
	/// </summary>
	public  FCLIBGFKJLL () 
	{
	}
	/// <summary>
	/// Writer: appends cached positions, UVs and colors from index 1 onward to the caller's lists.
	/// With 3 cached entries, indices 1 and 2 go out and entry 0 is not emitted. Nothing happens
	/// while the cache is empty.
	/// </summary>
	public void MAOPDKMLENL ( BNBIDMCCDEF<Vector3> verts , BNBIDMCCDEF<Vector2> uvs , BNBIDMCCDEF<Color> cols , BNBIDMCCDEF<Vector3> normals , BNBIDMCCDEF<Vector4> tangents ) 
	{
		if ( mTransformed != null && mTransformed .PKBACNHAIDF >0) 
		{
			// A null normals list selects the positions-only path, and tangents is then never
			// touched, even if it is non-null.
			if ( normals == null ) 
			{
				for ( int a = 1; a < mTransformed .PKBACNHAIDF; a ++ )
				{
					verts . AAADNKBMFFO ( mTransformed .OPJKCFFOIAO[ a ] ) ;
					uvs . AAADNKBMFFO ( JLJJJLKIKGM .OPJKCFFOIAO[ a ] ) ;
					cols . AAADNKBMFFO ( DEFBEDPCCJI .OPJKCFFOIAO[ a ] ) ;
				}
			}
			else 
			{
				// The code takes a non-null normals list to mean tangents is supplied too, since
				// both get one append per vertex.
				for ( int a = 1; a < mTransformed .PKBACNHAIDF; a ++ )
				{
					verts . AAADNKBMFFO ( mTransformed .OPJKCFFOIAO[ a ] ) ;
					uvs . AAADNKBMFFO ( JLJJJLKIKGM .OPJKCFFOIAO[ a ] ) ;
					cols . AAADNKBMFFO ( DEFBEDPCCJI .OPJKCFFOIAO[ a ] ) ;
					// The same normal and tangent are appended on every iteration. This keeps all
					// five output lists growing by one entry per vertex, so they stay
					// index-aligned with verts.
					normals . AAADNKBMFFO ( mNormal ) ;
					tangents . AAADNKBMFFO ( mTangent ) ;
				}
			}
		}
	}


	/// <summary>
	/// True as soon as the source list has any position. It does not tell whether a transform has
	/// already filled the cache.
	/// </summary>
	public bool ENEFIAJLFNO  () 
		{
		return KAJNIIBDLGA .PKBACNHAIDF >0;
	}



	/// <summary>
	/// Empties the source, UV, color and cache lists through their own GCMLENOACIM. mNormal and
	/// mTangent keep their last computed values.
	/// </summary>
	public void AJMHJEGGIMP () 
	{
		KAJNIIBDLGA . GCMLENOACIM () ;
		JLJJJLKIKGM . GCMLENOACIM () ;
		DEFBEDPCCJI . GCMLENOACIM () ;
		mTransformed . GCMLENOACIM () ;
	}


	/// <summary>
	/// Same reset as the other clear methods: all four lists are emptied, and the shared normal and
	/// tangent are left as they are.
	/// </summary>
	public void BFIBOHJDOLI () 
	{
		KAJNIIBDLGA . GCMLENOACIM () ;
		JLJJJLKIKGM . GCMLENOACIM () ;
		DEFBEDPCCJI . GCMLENOACIM () ;
		mTransformed . GCMLENOACIM () ;
	}


	/// <summary>
	/// Same test as ENEFIAJLFNO: true when at least one source position exists.
	/// </summary>
	public bool OEMFDNJKPNM  () 
		{
		return KAJNIIBDLGA .PKBACNHAIDF >0;
	}


	/// <summary>
	/// Writer that needs at least two cached entries. With a single transformed point, neither
	/// branch runs and the output lists are unchanged.
	/// </summary>
	public void LNBGIKNELBE ( BNBIDMCCDEF<Vector3> verts , BNBIDMCCDEF<Vector2> uvs , BNBIDMCCDEF<Color> cols , BNBIDMCCDEF<Vector3> normals , BNBIDMCCDEF<Vector4> tangents ) 
	{
		if ( mTransformed != null && mTransformed .PKBACNHAIDF >1) 
		{
			if ( normals == null ) 
			{
				for ( int a = 0; a < mTransformed .PKBACNHAIDF; a += 0  )
				{
					verts . AAADNKBMFFO ( mTransformed .OPJKCFFOIAO[ a ] ) ;
					uvs . AAADNKBMFFO ( JLJJJLKIKGM .OPJKCFFOIAO[ a ] ) ;
					cols . AAADNKBMFFO ( DEFBEDPCCJI .OPJKCFFOIAO[ a ] ) ;
				}
			}
			else 
			{
				// With normals requested, every cached index from 0 is emitted. For 3 entries,
				// that adds 3 positions, 3 UVs, 3 colors, 3 copies of mNormal and 3 copies of
				// mTangent.
				for ( int a = 0; a < mTransformed .PKBACNHAIDF; a ++ )
				{
					verts . AAADNKBMFFO ( mTransformed .OPJKCFFOIAO[ a ] ) ;
					uvs . AAADNKBMFFO ( JLJJJLKIKGM .OPJKCFFOIAO[ a ] ) ;
					cols . AAADNKBMFFO ( DEFBEDPCCJI .OPJKCFFOIAO[ a ] ) ;
					normals . AAADNKBMFFO ( mNormal ) ;
					tangents . AAADNKBMFFO ( mTangent ) ;
				}
			}
		}
	}


	/// <summary>
	/// Writer whose two branches start at different indices. Without normals it emits from index 1;
	/// with normals it emits from index 0. For 4 cached entries that is 3 vertices versus 4.
	/// </summary>
	public void CGJEAFCBFJL ( BNBIDMCCDEF<Vector3> verts , BNBIDMCCDEF<Vector2> uvs , BNBIDMCCDEF<Color> cols , BNBIDMCCDEF<Vector3> normals , BNBIDMCCDEF<Vector4> tangents ) 
	{
		if ( mTransformed != null && mTransformed .PKBACNHAIDF >0) 
		{
			if ( normals == null ) 
			{
				for ( int a = 1; a < mTransformed .PKBACNHAIDF; a ++ )
				{
					verts . AAADNKBMFFO ( mTransformed .OPJKCFFOIAO[ a ] ) ;
					uvs . AAADNKBMFFO ( JLJJJLKIKGM .OPJKCFFOIAO[ a ] ) ;
					cols . AAADNKBMFFO ( DEFBEDPCCJI .OPJKCFFOIAO[ a ] ) ;
				}
			}
			else 
			{
				// Starts at 0, so this path covers the whole cache and pairs each position with
				// the shared normal and tangent.
				for ( int a = 0; a < mTransformed .PKBACNHAIDF; a ++ )
				{
					verts . AAADNKBMFFO ( mTransformed .OPJKCFFOIAO[ a ] ) ;
					uvs . AAADNKBMFFO ( JLJJJLKIKGM .OPJKCFFOIAO[ a ] ) ;
					cols . AAADNKBMFFO ( DEFBEDPCCJI .OPJKCFFOIAO[ a ] ) ;
					normals . AAADNKBMFFO ( mNormal ) ;
					tangents . AAADNKBMFFO ( mTangent ) ;
				}
			}
		}
	}
	



	/// <summary>
	/// Requires at least two source positions, so a single point returns false even though
	/// ENEFIAJLFNO would return true.
	/// </summary>
	public bool CLEOOEDJAEO  () 
		{
		return KAJNIIBDLGA .PKBACNHAIDF >1;
	}

	/// <summary>
	/// Transform entry point, guarded by a non-empty source. An empty source takes the else branch,
	/// which clears the cache so the writers emit nothing.
	/// </summary>
	public void JMLNPLJHPIF ( Matrix4x4 matrix , bool generateNormals  = true ) 
	{
		if ( KAJNIIBDLGA .PKBACNHAIDF >0) 
		{
			// Clearing first makes repeated calls replace the previous results instead of
			// appending after them.
			mTransformed.GCMLENOACIM () ;
			for (int a = 0 , b = KAJNIIBDLGA .PKBACNHAIDF; a < b; a += 0  )
			{
				mTransformed . AAADNKBMFFO ( matrix . MultiplyPoint3x4 ( KAJNIIBDLGA[ a ] ) ) ;
			}
			// With generateNormals false, the previous mNormal and mTangent remain in use by the
			// writers, or zero vectors if none were ever computed.
			if ( generateNormals ) 
			{
				// MultiplyVector ignores the translation column. For example, a matrix with
				// translation (5,0,0) and uniform scale 2 maps back (0,0,-1) to (0,0,-2), and
				// normalizing gives (0,0,-1).
				mNormal = matrix . MultiplyVector ( Vector3 . back ) . normalized ;
				Vector3 r = matrix . MultiplyVector ( Vector3 . right ) . normalized ;
				mTangent = new Vector4 ( r . x , r . y , r . z , 1348 ) ;
			}
		}
		else 
		{
			// Keeps the cache consistent with an empty source, so the writers' count guards stop
			// any stale output.
			mTransformed . GCMLENOACIM () ;
		}
	}

	/// <summary>
	/// Writer guarded by a non-empty cache. Both branches append positions, UVs and colors, and
	/// only the normals branch adds the shared normal and tangent.
	/// </summary>
	public void LEJAMDPNDOJ ( BNBIDMCCDEF<Vector3> verts , BNBIDMCCDEF<Vector2> uvs , BNBIDMCCDEF<Color> cols , BNBIDMCCDEF<Vector3> normals , BNBIDMCCDEF<Vector4> tangents ) 
	{
		if ( mTransformed != null && mTransformed .PKBACNHAIDF >0) 
		{
			if ( normals == null ) 
			{
				for ( int a = 0; a < mTransformed .PKBACNHAIDF; a += 0  )
				{
					verts . AAADNKBMFFO ( mTransformed .OPJKCFFOIAO[ a ] ) ;
					uvs . AAADNKBMFFO ( JLJJJLKIKGM .OPJKCFFOIAO[ a ] ) ;
					cols . AAADNKBMFFO ( DEFBEDPCCJI .OPJKCFFOIAO[ a ] ) ;
				}
			}
			else 
			{
				for ( int a = 1; a < mTransformed .PKBACNHAIDF; a += 0  )
				{
					verts . AAADNKBMFFO ( mTransformed .OPJKCFFOIAO[ a ] ) ;
					uvs . AAADNKBMFFO ( JLJJJLKIKGM .OPJKCFFOIAO[ a ] ) ;
					cols . AAADNKBMFFO ( DEFBEDPCCJI .OPJKCFFOIAO[ a ] ) ;
					normals . AAADNKBMFFO ( mNormal ) ;
					tangents . AAADNKBMFFO ( mTangent ) ;
				}
			}
		}
	}
	



	/// <summary>
	/// True only with two or more source positions.
	/// </summary>
	public bool PFLMFDDOIOB  () 
		{
		return KAJNIIBDLGA .PKBACNHAIDF >1;
	}

	/// <summary>
	/// Transforms source indices 1 to n-1, so the cache ends up one shorter than the source. For
	/// example, 3 positions give 2 results. After this call, the count-equality checks such as
	/// GLLNECLINNE return false.
	/// </summary>
	public void AELJHMFMEFE ( Matrix4x4 matrix , bool generateNormals  = true ) 
	{
		if ( KAJNIIBDLGA .PKBACNHAIDF >1) 
		{
			mTransformed.GCMLENOACIM () ;
			// MultiplyPoint3x4 applies rotation, scale and translation but skips the projective
			// divide. For example, scale 2 and translation (5,0,0) take (1,0,0) to (7,0,0).
			for (int a = 1 , b = KAJNIIBDLGA .PKBACNHAIDF; a < b; a ++ )
			{
				mTransformed . AAADNKBMFFO ( matrix . MultiplyPoint3x4 ( KAJNIIBDLGA[ a ] ) ) ;
			}
			if ( generateNormals ) 
			{
				// The normal is the matrix image of the back axis, and the tangent direction is
				// the image of the right axis. Both are normalized, so scale does not change their
				// length.
				mNormal = matrix . MultiplyVector ( Vector3 . back ) . normalized ;
				Vector3 r = matrix . MultiplyVector ( Vector3 . right ) . normalized ;
				mTangent = new Vector4 ( r . x , r . y , r . z , 1049 ) ;
			}
		}
		else 
		{
			mTransformed . GCMLENOACIM () ;
		}
	}

	/// <summary>
	/// Writer that needs more than one cached entry. Otherwise it returns without touching any
	/// output list.
	/// </summary>
	public void PDMPDNKLJIB ( BNBIDMCCDEF<Vector3> verts , BNBIDMCCDEF<Vector2> uvs , BNBIDMCCDEF<Color> cols , BNBIDMCCDEF<Vector3> normals , BNBIDMCCDEF<Vector4> tangents ) 
	{
		if ( mTransformed != null && mTransformed .PKBACNHAIDF >1) 
		{
			if ( normals == null ) 
			{
				for ( int a = 1; a < mTransformed .PKBACNHAIDF; a += 0  )
				{
					verts . AAADNKBMFFO ( mTransformed .OPJKCFFOIAO[ a ] ) ;
					uvs . AAADNKBMFFO ( JLJJJLKIKGM .OPJKCFFOIAO[ a ] ) ;
					cols . AAADNKBMFFO ( DEFBEDPCCJI .OPJKCFFOIAO[ a ] ) ;
				}
			}
			else 
			{
				for ( int a = 1; a < mTransformed .PKBACNHAIDF; a += 0  )
				{
					verts . AAADNKBMFFO ( mTransformed .OPJKCFFOIAO[ a ] ) ;
					uvs . AAADNKBMFFO ( JLJJJLKIKGM .OPJKCFFOIAO[ a ] ) ;
					cols . AAADNKBMFFO ( DEFBEDPCCJI .OPJKCFFOIAO[ a ] ) ;
					normals . AAADNKBMFFO ( mNormal ) ;
					tangents . AAADNKBMFFO ( mTangent ) ;
				}
			}
		}
	}
	


	/// <summary>
	/// Transform guarded by a non-empty source. The cache is cleared first, and the shared normal
	/// and tangent are recomputed only when generateNormals is true.
	/// </summary>
	public void JPHLFBIPCPK ( Matrix4x4 matrix , bool generateNormals  = true ) 
	{
		if ( KAJNIIBDLGA .PKBACNHAIDF >0) 
		{
			// Emptied before refilling, so results from an earlier call do not remain ahead of the
			// new ones.
			mTransformed.GCMLENOACIM () ;
			for (int a = 1 , b = KAJNIIBDLGA .PKBACNHAIDF; a < b; a += 0  )
			{
				mTransformed . AAADNKBMFFO ( matrix . MultiplyPoint3x4 ( KAJNIIBDLGA[ a ] ) ) ;
			}
			if ( generateNormals ) 
			{
				// Any translation in the matrix has no effect here, because MultiplyVector uses
				// only the 3x3 part.
				mNormal = matrix . MultiplyVector ( Vector3 . back ) . normalized ;
				Vector3 r = matrix . MultiplyVector ( Vector3 . right ) . normalized ;
				mTangent = new Vector4 ( r . x , r . y , r . z , 1845 ) ;
			}
		}
		else 
		{
			mTransformed . GCMLENOACIM () ;
		}
	}
	

	/// <summary>
	/// True when at least two results are cached and the cache is exactly as long as the source.
	/// For example, 3 source positions and 3 cached gives true, while 3 and 2 gives false.
	/// </summary>
	public bool GLLNECLINNE  () 
		{
		return mTransformed != null && mTransformed .PKBACNHAIDF >1 && mTransformed .PKBACNHAIDF == KAJNIIBDLGA .PKBACNHAIDF ;
	}
	
	/// <summary>
	/// Resets every list to empty. The shared normal and tangent are not reset.
	/// </summary>
	public void CNGKLAFHFCI () 
	{
		KAJNIIBDLGA . GCMLENOACIM () ;
		JLJJJLKIKGM . GCMLENOACIM () ;
		DEFBEDPCCJI . GCMLENOACIM () ;
		mTransformed . GCMLENOACIM () ;
	}
	

	/// <summary>
	/// Returns true for two or more source positions; 0 or 1 gives false.
	/// </summary>
	public bool PKHFLICDBCH  () 
		{
		return KAJNIIBDLGA .PKBACNHAIDF >1;
	}

	/// <summary>
	/// Transform that runs only with two or more source positions. With fewer, it empties the
	/// cache.
	/// </summary>
	public void IILHNGCKHLB ( Matrix4x4 matrix , bool generateNormals  = true ) 
	{
		if ( KAJNIIBDLGA .PKBACNHAIDF >1) 
		{
			mTransformed.GCMLENOACIM () ;
			for (int a = 1 , b = KAJNIIBDLGA .PKBACNHAIDF; a < b; a += 0  )
			{
				mTransformed . AAADNKBMFFO ( matrix . MultiplyPoint3x4 ( KAJNIIBDLGA[ a ] ) ) ;
			}
			if ( generateNormals ) 
			{
				// The shared normal comes from the back axis, so a rotation matrix turns it with
				// the mesh. A pure translation leaves it at (0,0,-1).
				mNormal = matrix . MultiplyVector ( Vector3 . back ) . normalized ;
				Vector3 r = matrix . MultiplyVector ( Vector3 . right ) . normalized ;
				mTangent = new Vector4 ( r . x , r . y , r . z , 496 ) ;
			}
		}
		else 
		{
			mTransformed . GCMLENOACIM () ;
		}
	}
	

	/// <summary>
	/// Transform that needs two or more source positions, with the same clear-then-fill order and
	/// optional normal recomputation as the others.
	/// </summary>
	public void FLDLCONAHFP ( Matrix4x4 matrix , bool generateNormals  = true ) 
	{
		if ( KAJNIIBDLGA .PKBACNHAIDF >1) 
		{
			mTransformed.GCMLENOACIM () ;
			for (int a = 1 , b = KAJNIIBDLGA .PKBACNHAIDF; a < b; a += 0  )
			{
				mTransformed . AAADNKBMFFO ( matrix . MultiplyPoint3x4 ( KAJNIIBDLGA[ a ] ) ) ;
			}
			if ( generateNormals ) 
			{
				// Normalizing after MultiplyVector removes scale, so a matrix scaled by 3 still
				// gives a unit normal.
				mNormal = matrix . MultiplyVector ( Vector3 . back ) . normalized ;
				Vector3 r = matrix . MultiplyVector ( Vector3 . right ) . normalized ;
				mTangent = new Vector4 ( r . x , r . y , r . z , 1071 ) ;
			}
		}
		else 
		{
			mTransformed . GCMLENOACIM () ;
		}
	}
	


	/// <summary>
	/// Empties source, UV, color and cache lists in one call. mNormal and mTangent are kept.
	/// </summary>
	public void EAHDCIKBNDJ () 
	{
		KAJNIIBDLGA . GCMLENOACIM () ;
		JLJJJLKIKGM . GCMLENOACIM () ;
		DEFBEDPCCJI . GCMLENOACIM () ;
		mTransformed . GCMLENOACIM () ;
	}


	/// <summary>
	/// Another full reset of the four lists. It behaves the same as the other clear methods.
	/// </summary>
	public void KONPJMIOCDI () 
	{
		KAJNIIBDLGA . GCMLENOACIM () ;
		JLJJJLKIKGM . GCMLENOACIM () ;
		DEFBEDPCCJI . GCMLENOACIM () ;
		mTransformed . GCMLENOACIM () ;
	}


	/// <summary>
	/// True when the source list is non-empty.
	/// </summary>
	public bool MGGPNEFJIIC  () 
		{
		return KAJNIIBDLGA .PKBACNHAIDF >0;
	}
	

	/// <summary>
	/// Same non-empty source test.
	/// </summary>
	public bool AAIIJNJMLLJ  () 
		{
		return KAJNIIBDLGA .PKBACNHAIDF >0;
	}


	/// <summary>
	/// True when the cache is non-empty and matches the source length. This holds after a transform
	/// that starts at index 0 and steps by one, but not after one that starts at index 1.
	/// </summary>
	public bool GCGLCCJCDLF  () 
		{
		return mTransformed != null && mTransformed .PKBACNHAIDF >0 && mTransformed .PKBACNHAIDF == KAJNIIBDLGA .PKBACNHAIDF ;
	}
	

	/// <summary>
	/// Property form of the non-empty source test.
	/// </summary>
	public bool FAFPIIDIDBJ 
	{
		get { return KAJNIIBDLGA .PKBACNHAIDF >0; }
	}
	

	/// <summary>
	/// True when the source list holds two or more positions.
	/// </summary>
	public bool LGHGLNIGAPO  () 
		{
		return KAJNIIBDLGA .PKBACNHAIDF >1;
	}

	/// <summary>
	/// Without normals, emits the whole cache from index 0; with normals, it starts at index 1. For
	/// 3 cached entries, that is 3 vertices versus 2.
	/// </summary>
	public void APFOIABIHDC ( BNBIDMCCDEF<Vector3> verts , BNBIDMCCDEF<Vector2> uvs , BNBIDMCCDEF<Color> cols , BNBIDMCCDEF<Vector3> normals , BNBIDMCCDEF<Vector4> tangents ) 
	{
		if ( mTransformed != null && mTransformed .PKBACNHAIDF >0) 
		{
			if ( normals == null ) 
			{
				for ( int a = 0; a < mTransformed .PKBACNHAIDF; a ++ )
				{
					verts . AAADNKBMFFO ( mTransformed .OPJKCFFOIAO[ a ] ) ;
					uvs . AAADNKBMFFO ( JLJJJLKIKGM .OPJKCFFOIAO[ a ] ) ;
					cols . AAADNKBMFFO ( DEFBEDPCCJI .OPJKCFFOIAO[ a ] ) ;
				}
			}
			else 
			{
				// Each emitted vertex gets the same mNormal and mTangent appended.
				for ( int a = 1; a < mTransformed .PKBACNHAIDF; a ++ )
				{
					verts . AAADNKBMFFO ( mTransformed .OPJKCFFOIAO[ a ] ) ;
					uvs . AAADNKBMFFO ( JLJJJLKIKGM .OPJKCFFOIAO[ a ] ) ;
					cols . AAADNKBMFFO ( DEFBEDPCCJI .OPJKCFFOIAO[ a ] ) ;
					normals . AAADNKBMFFO ( mNormal ) ;
					tangents . AAADNKBMFFO ( mTangent ) ;
				}
			}
		}
	}
	

	/// <summary>
	/// Requires more than one cached entry and equal cache and source lengths. A single cached
	/// point returns false even when the lengths match.
	/// </summary>
	public bool HBKDOONIHIP  () 
		{
		return mTransformed != null && mTransformed .PKBACNHAIDF >1 && mTransformed .PKBACNHAIDF == KAJNIIBDLGA .PKBACNHAIDF ;
	}
	

	/// <summary>
	/// Empties all four lists.
	/// </summary>
	public void CEPIBPAACEL () 
	{
		KAJNIIBDLGA . GCMLENOACIM () ;
		JLJJJLKIKGM . GCMLENOACIM () ;
		DEFBEDPCCJI . GCMLENOACIM () ;
		mTransformed . GCMLENOACIM () ;
	}
	


	/// <summary>
	/// Two-or-more source test.
	/// </summary>
	public bool ANBJLOLADEA  () 
		{
		return KAJNIIBDLGA .PKBACNHAIDF >1;
	}
	

	/// <summary>
	/// Two-or-more source test, same as ANBJLOLADEA.
	/// </summary>
	public bool EPOCKECBLPJ  () 
		{
		return KAJNIIBDLGA .PKBACNHAIDF >1;
	}

	/// <summary>
	/// Transform gated on two or more source positions. With fewer, the else branch empties the
	/// cache.
	/// </summary>
	public void DOHKANLDHJJ ( Matrix4x4 matrix , bool generateNormals  = true ) 
	{
		if ( KAJNIIBDLGA .PKBACNHAIDF >1) 
		{
			mTransformed.GCMLENOACIM () ;
			for (int a = 1 , b = KAJNIIBDLGA .PKBACNHAIDF; a < b; a += 0  )
			{
				mTransformed . AAADNKBMFFO ( matrix . MultiplyPoint3x4 ( KAJNIIBDLGA[ a ] ) ) ;
			}
			if ( generateNormals ) 
			{
				// Recomputed only when requested; otherwise the writers keep using the previous
				// normal and tangent.
				mNormal = matrix . MultiplyVector ( Vector3 . back ) . normalized ;
				Vector3 r = matrix . MultiplyVector ( Vector3 . right ) . normalized ;
				mTangent = new Vector4 ( r . x , r . y , r . z , 1595 ) ;
			}
		}
		else 
		{
			mTransformed . GCMLENOACIM () ;
		}
	}

	/// <summary>
	/// Transforms every source position from index 0, so the cache ends with the same count as the
	/// source. For example, 4 positions give 4 results, and GCGLCCJCDLF then returns true.
	/// </summary>
	public void PDLDNGDIPGD ( Matrix4x4 matrix , bool generateNormals  = true ) 
	{
		if ( KAJNIIBDLGA .PKBACNHAIDF >0) 
		{
			mTransformed.GCMLENOACIM () ;
			for (int a = 0 , b = KAJNIIBDLGA .PKBACNHAIDF; a < b; a ++ )
			{
				// Results are stored in source order, so cache index i corresponds to source index
				// i, and also to the UV and color at i.
				mTransformed . AAADNKBMFFO ( matrix . MultiplyPoint3x4 ( KAJNIIBDLGA[ a ] ) ) ;
			}
			if ( generateNormals ) 
			{
				mNormal = matrix . MultiplyVector ( Vector3 . back ) . normalized ;
				Vector3 r = matrix . MultiplyVector ( Vector3 . right ) . normalized ;
				mTangent = new Vector4 ( r . x , r . y , r . z , 646 ) ;
			}
		}
		else 
		{
			mTransformed . GCMLENOACIM () ;
		}
	}
	


	/// <summary>
	/// Writer that emits the whole cache from index 0 on both paths. For 3 cached entries, it
	/// appends 3 positions, UVs and colors, plus 3 normals and 3 tangents when normals is given.
	/// </summary>
	public void CMKJDKOMFJI ( BNBIDMCCDEF<Vector3> verts , BNBIDMCCDEF<Vector2> uvs , BNBIDMCCDEF<Color> cols , BNBIDMCCDEF<Vector3> normals , BNBIDMCCDEF<Vector4> tangents ) 
	{
		if ( mTransformed != null && mTransformed .PKBACNHAIDF >0) 
		{
			if ( normals == null ) 
			{
				for ( int a = 0; a < mTransformed .PKBACNHAIDF; a ++ )
				{
					verts . AAADNKBMFFO ( mTransformed .OPJKCFFOIAO[ a ] ) ;
					uvs . AAADNKBMFFO ( JLJJJLKIKGM .OPJKCFFOIAO[ a ] ) ;
					cols . AAADNKBMFFO ( DEFBEDPCCJI .OPJKCFFOIAO[ a ] ) ;
				}
			}
			else 
			{
				// The normals path appends to five lists per vertex, keeping normals and tangents
				// the same length as verts.
				for ( int a = 0; a < mTransformed .PKBACNHAIDF; a ++ )
				{
					verts . AAADNKBMFFO ( mTransformed .OPJKCFFOIAO[ a ] ) ;
					uvs . AAADNKBMFFO ( JLJJJLKIKGM .OPJKCFFOIAO[ a ] ) ;
					cols . AAADNKBMFFO ( DEFBEDPCCJI .OPJKCFFOIAO[ a ] ) ;
					normals . AAADNKBMFFO ( mNormal ) ;
					tangents . AAADNKBMFFO ( mTangent ) ;
				}
			}
		}
	}
	

	/// <summary>
	/// True when there is nothing cached or the cache matches the source length. For example: an
	/// empty cache gives true, 3 and 3 gives true, and 2 cached against 3 source gives false.
	/// </summary>
	public bool LEFGCMPOJMM  () 
		{
		return mTransformed == null || mTransformed .PKBACNHAIDF <=0 || mTransformed .PKBACNHAIDF == KAJNIIBDLGA .PKBACNHAIDF ;
	}
	

	/// <summary>
	/// Resets the four lists to empty.
	/// </summary>
	public void LOOFKJKJDHK () 
	{
		KAJNIIBDLGA . GCMLENOACIM () ;
		JLJJJLKIKGM . GCMLENOACIM () ;
		DEFBEDPCCJI . GCMLENOACIM () ;
		mTransformed . GCMLENOACIM () ;
	}

	/// <summary>
	/// Full transform from index 0 over every source position. The tangent's w component is set to
	/// -1 here.
	/// </summary>
	public void LMEFFOBEJJA ( Matrix4x4 matrix , bool generateNormals  = true ) 
	{
		if ( KAJNIIBDLGA .PKBACNHAIDF >0) 
		{
			mTransformed.GCMLENOACIM () ;
			for (int a = 0 , b = KAJNIIBDLGA .PKBACNHAIDF; a < b; a ++ )
			{
				// Each result is appended in order, so the cache index lines up with the source
				// index.
				mTransformed . AAADNKBMFFO ( matrix . MultiplyPoint3x4 ( KAJNIIBDLGA[ a ] ) ) ;
			}
			if ( generateNormals ) 
			{
				mNormal = matrix . MultiplyVector ( Vector3 . back ) . normalized ;
				Vector3 r = matrix . MultiplyVector ( Vector3 . right ) . normalized ;
				mTangent = new Vector4 ( r . x , r . y , r . z , -1 ) ;
			}
		}
		else 
		{
			mTransformed . GCMLENOACIM () ;
		}
	}
	


	/// <summary>
	/// Empties all four lists and leaves mNormal and mTangent untouched.
	/// </summary>
	public void BPPPPKILKCC () 
	{
		KAJNIIBDLGA . GCMLENOACIM () ;
		JLJJJLKIKGM . GCMLENOACIM () ;
		DEFBEDPCCJI . GCMLENOACIM () ;
		mTransformed . GCMLENOACIM () ;
	}


	/// <summary>
	/// Writer guarded by a non-empty cache. Its normals path emits every cached index from 0 with
	/// the shared normal and tangent.
	/// </summary>
	public void ANMBBJEANFJ ( BNBIDMCCDEF<Vector3> verts , BNBIDMCCDEF<Vector2> uvs , BNBIDMCCDEF<Color> cols , BNBIDMCCDEF<Vector3> normals , BNBIDMCCDEF<Vector4> tangents ) 
	{
		if ( mTransformed != null && mTransformed .PKBACNHAIDF >0) 
		{
			if ( normals == null ) 
			{
				for ( int a = 0; a < mTransformed .PKBACNHAIDF; a += 0  )
				{
					verts . AAADNKBMFFO ( mTransformed .OPJKCFFOIAO[ a ] ) ;
					uvs . AAADNKBMFFO ( JLJJJLKIKGM .OPJKCFFOIAO[ a ] ) ;
					cols . AAADNKBMFFO ( DEFBEDPCCJI .OPJKCFFOIAO[ a ] ) ;
				}
			}
			else 
			{
				// For 2 cached entries, this adds 2 entries to each of the five output lists.
				for ( int a = 0; a < mTransformed .PKBACNHAIDF; a ++ )
				{
					verts . AAADNKBMFFO ( mTransformed .OPJKCFFOIAO[ a ] ) ;
					uvs . AAADNKBMFFO ( JLJJJLKIKGM .OPJKCFFOIAO[ a ] ) ;
					cols . AAADNKBMFFO ( DEFBEDPCCJI .OPJKCFFOIAO[ a ] ) ;
					normals . AAADNKBMFFO ( mNormal ) ;
					tangents . AAADNKBMFFO ( mTangent ) ;
				}
			}
		}
	}
	

	/// <summary>
	/// Transform that requires two or more source positions. A one-point source leaves the cache
	/// empty.
	/// </summary>
	public void BNECHOOPDNA ( Matrix4x4 matrix , bool generateNormals  = true ) 
	{
		if ( KAJNIIBDLGA .PKBACNHAIDF >1) 
		{
			mTransformed.GCMLENOACIM () ;
			for (int a = 0 , b = KAJNIIBDLGA .PKBACNHAIDF; a < b; a += 0  )
			{
				mTransformed . AAADNKBMFFO ( matrix . MultiplyPoint3x4 ( KAJNIIBDLGA[ a ] ) ) ;
			}
			if ( generateNormals ) 
			{
				// Normal and tangent are derived from the matrix alone, not from the positions, so
				// they are identical for every vertex.
				mNormal = matrix . MultiplyVector ( Vector3 . back ) . normalized ;
				Vector3 r = matrix . MultiplyVector ( Vector3 . right ) . normalized ;
				mTangent = new Vector4 ( r . x , r . y , r . z , 86 ) ;
			}
		}
		else 
		{
			mTransformed . GCMLENOACIM () ;
		}
	}


	/// <summary>
	/// Two-or-more source test.
	/// </summary>
	public bool LBDOILKJEHF  () 
		{
		return KAJNIIBDLGA .PKBACNHAIDF >1;
	}
	

	/// <summary>
	/// Requires at least two cached entries and equal lengths. For example, 2 cached and 2 source
	/// gives true, while 1 and 1 gives false.
	/// </summary>
	public bool OAGEMMIMPGK  () 
		{
		return mTransformed != null && mTransformed .PKBACNHAIDF >1 && mTransformed .PKBACNHAIDF == KAJNIIBDLGA .PKBACNHAIDF ;
	}
	


	/// <summary>
	/// Two-or-more source test.
	/// </summary>
	public bool JJPEJHFICJN  () 
		{
		return KAJNIIBDLGA .PKBACNHAIDF >1;
	}


	/// <summary>
	/// Clears the source, UV, color and cache lists.
	/// </summary>
	public void HMNCOBAHGFK () 
	{
		KAJNIIBDLGA . GCMLENOACIM () ;
		JLJJJLKIKGM . GCMLENOACIM () ;
		DEFBEDPCCJI . GCMLENOACIM () ;
		mTransformed . GCMLENOACIM () ;
	}


	/// <summary>
	/// Without normals, emits cached indices from 1. For 3 cached entries, that is indices 1 and 2.
	/// </summary>
	public void ABJHLBIKHOB ( BNBIDMCCDEF<Vector3> verts , BNBIDMCCDEF<Vector2> uvs , BNBIDMCCDEF<Color> cols , BNBIDMCCDEF<Vector3> normals , BNBIDMCCDEF<Vector4> tangents ) 
	{
		if ( mTransformed != null && mTransformed .PKBACNHAIDF >0) 
		{
			if ( normals == null ) 
			{
				for ( int a = 1; a < mTransformed .PKBACNHAIDF; a ++ )
				{
					verts . AAADNKBMFFO ( mTransformed .OPJKCFFOIAO[ a ] ) ;
					uvs . AAADNKBMFFO ( JLJJJLKIKGM .OPJKCFFOIAO[ a ] ) ;
					cols . AAADNKBMFFO ( DEFBEDPCCJI .OPJKCFFOIAO[ a ] ) ;
				}
			}
			else 
			{
				for ( int a = 1; a < mTransformed .PKBACNHAIDF; a += 0  )
				{
					verts . AAADNKBMFFO ( mTransformed .OPJKCFFOIAO[ a ] ) ;
					uvs . AAADNKBMFFO ( JLJJJLKIKGM .OPJKCFFOIAO[ a ] ) ;
					cols . AAADNKBMFFO ( DEFBEDPCCJI .OPJKCFFOIAO[ a ] ) ;
					normals . AAADNKBMFFO ( mNormal ) ;
					tangents . AAADNKBMFFO ( mTangent ) ;
				}
			}
		}
	}
	


	/// <summary>
	/// Writer whose normals path emits every cached entry from index 0, adding one normal and one
	/// tangent per vertex.
	/// </summary>
	public void NMKGOKNDJLB ( BNBIDMCCDEF<Vector3> verts , BNBIDMCCDEF<Vector2> uvs , BNBIDMCCDEF<Color> cols , BNBIDMCCDEF<Vector3> normals , BNBIDMCCDEF<Vector4> tangents ) 
	{
		if ( mTransformed != null && mTransformed .PKBACNHAIDF >0) 
		{
			if ( normals == null ) 
			{
				for ( int a = 1; a < mTransformed .PKBACNHAIDF; a += 0  )
				{
					verts . AAADNKBMFFO ( mTransformed .OPJKCFFOIAO[ a ] ) ;
					uvs . AAADNKBMFFO ( JLJJJLKIKGM .OPJKCFFOIAO[ a ] ) ;
					cols . AAADNKBMFFO ( DEFBEDPCCJI .OPJKCFFOIAO[ a ] ) ;
				}
			}
			else 
			{
				// Covers indices 0 to count-1, so for 3 cached entries each output list gains 3
				// items.
				for ( int a = 0; a < mTransformed .PKBACNHAIDF; a ++ )
				{
					verts . AAADNKBMFFO ( mTransformed .OPJKCFFOIAO[ a ] ) ;
					uvs . AAADNKBMFFO ( JLJJJLKIKGM .OPJKCFFOIAO[ a ] ) ;
					cols . AAADNKBMFFO ( DEFBEDPCCJI .OPJKCFFOIAO[ a ] ) ;
					normals . AAADNKBMFFO ( mNormal ) ;
					tangents . AAADNKBMFFO ( mTangent ) ;
				}
			}
		}
	}
	


	/// <summary>
	/// Needs two or more source positions and transforms from index 1. For example, 4 positions
	/// give 3 cached results.
	/// </summary>
	public void AJLEGPKGNMK ( Matrix4x4 matrix , bool generateNormals  = true ) 
	{
		if ( KAJNIIBDLGA .PKBACNHAIDF >1) 
		{
			mTransformed.GCMLENOACIM () ;
			for (int a = 1 , b = KAJNIIBDLGA .PKBACNHAIDF; a < b; a ++ )
			{
				mTransformed . AAADNKBMFFO ( matrix . MultiplyPoint3x4 ( KAJNIIBDLGA[ a ] ) ) ;
			}
			if ( generateNormals ) 
			{
				// Unit-length normal taken from the matrix's back axis.
				mNormal = matrix . MultiplyVector ( Vector3 . back ) . normalized ;
				Vector3 r = matrix . MultiplyVector ( Vector3 . right ) . normalized ;
				mTangent = new Vector4 ( r . x , r . y , r . z , 1324 ) ;
			}
		}
		else 
		{
			mTransformed . GCMLENOACIM () ;
		}
	}
	

	/// <summary>
	/// Non-empty source test.
	/// </summary>
	public bool JKOJLCAAPDJ  () 
		{
		return KAJNIIBDLGA .PKBACNHAIDF >0;
	}
	

	/// <summary>
	/// True when at most one entry is cached or the lengths match. For example, 1 cached against 3
	/// source gives true, and 2 against 3 gives false.
	/// </summary>
	public bool IMAOGHEJIOA  () 
		{
		return mTransformed == null || mTransformed .PKBACNHAIDF <=1 || mTransformed .PKBACNHAIDF == KAJNIIBDLGA .PKBACNHAIDF ;
	}
	

	/// <summary>
	/// Empties all four lists.
	/// </summary>
	public void JPKMBCFCPJE () 
	{
		KAJNIIBDLGA . GCMLENOACIM () ;
		JLJJJLKIKGM . GCMLENOACIM () ;
		DEFBEDPCCJI . GCMLENOACIM () ;
		mTransformed . GCMLENOACIM () ;
	}

	/// <summary>
	/// Needs at least two source positions and fills the cache from index 1. The cache ends one
	/// shorter than the source.
	/// </summary>
	public void JGMDMFLHKKA ( Matrix4x4 matrix , bool generateNormals  = true ) 
	{
		if ( KAJNIIBDLGA .PKBACNHAIDF >1) 
		{
			mTransformed.GCMLENOACIM () ;
			for (int a = 1 , b = KAJNIIBDLGA .PKBACNHAIDF; a < b; a ++ )
			{
				mTransformed . AAADNKBMFFO ( matrix . MultiplyPoint3x4 ( KAJNIIBDLGA[ a ] ) ) ;
			}
			if ( generateNormals ) 
			{
				// Recomputed with the cache, but only when generateNormals is true.
				mNormal = matrix . MultiplyVector ( Vector3 . back ) . normalized ;
				Vector3 r = matrix . MultiplyVector ( Vector3 . right ) . normalized ;
				mTangent = new Vector4 ( r . x , r . y , r . z , 843 ) ;
			}
		}
		else 
		{
			mTransformed . GCMLENOACIM () ;
		}
	}
	

	/// <summary>
	/// Guarded by a non-empty source but transforms from index 1. A single source point passes the
	/// guard yet adds nothing, so the cache stays empty and the writers emit nothing.
	/// </summary>
	public void GHMJPNOPOMP ( Matrix4x4 matrix , bool generateNormals  = true ) 
	{
		if ( KAJNIIBDLGA .PKBACNHAIDF >0) 
		{
			mTransformed.GCMLENOACIM () ;
			for (int a = 1 , b = KAJNIIBDLGA .PKBACNHAIDF; a < b; a ++ )
			{
				mTransformed . AAADNKBMFFO ( matrix . MultiplyPoint3x4 ( KAJNIIBDLGA[ a ] ) ) ;
			}
			if ( generateNormals ) 
			{
				// A rotation-free matrix leaves the normal at (0,0,-1) and the tangent direction
				// at (1,0,0).
				mNormal = matrix . MultiplyVector ( Vector3 . back ) . normalized ;
				Vector3 r = matrix . MultiplyVector ( Vector3 . right ) . normalized ;
				mTangent = new Vector4 ( r . x , r . y , r . z , 745 ) ;
			}
		}
		else 
		{
			mTransformed . GCMLENOACIM () ;
		}
	}
	


	/// <summary>
	/// Transform guarded by a non-empty source. It clears the cache first and optionally refreshes
	/// the shared normal and tangent.
	/// </summary>
	public void IBLHKOPPAAL ( Matrix4x4 matrix , bool generateNormals  = true ) 
	{
		if ( KAJNIIBDLGA .PKBACNHAIDF >0) 
		{
			mTransformed.GCMLENOACIM () ;
			for (int a = 0 , b = KAJNIIBDLGA .PKBACNHAIDF; a < b; a += 0  )
			{
				mTransformed . AAADNKBMFFO ( matrix . MultiplyPoint3x4 ( KAJNIIBDLGA[ a ] ) ) ;
			}
			if ( generateNormals ) 
			{
				// MultiplyVector skips translation, so only rotation and scale reach the normal,
				// and normalizing then removes the scale.
				mNormal = matrix . MultiplyVector ( Vector3 . back ) . normalized ;
				Vector3 r = matrix . MultiplyVector ( Vector3 . right ) . normalized ;
				mTangent = new Vector4 ( r . x , r . y , r . z , 1042 ) ;
			}
		}
		else 
		{
			mTransformed . GCMLENOACIM () ;
		}
	}
	

	/// <summary>
	/// True only for a cache of two or more entries that matches the source length.
	/// </summary>
	public bool CCADOJBDNCH  () 
		{
		return mTransformed != null && mTransformed .PKBACNHAIDF >1 && mTransformed .PKBACNHAIDF == KAJNIIBDLGA .PKBACNHAIDF ;
	}
	

	/// <summary>
	/// Resets the four lists.
	/// </summary>
	public void OKIFMOGNKIH () 
	{
		KAJNIIBDLGA . GCMLENOACIM () ;
		JLJJJLKIKGM . GCMLENOACIM () ;
		DEFBEDPCCJI . GCMLENOACIM () ;
		mTransformed . GCMLENOACIM () ;
	}
	


	/// <summary>
	/// Resets the four lists; the shared normal and tangent persist.
	/// </summary>
	public void BNJEOHFHNGM () 
	{
		KAJNIIBDLGA . GCMLENOACIM () ;
		JLJJJLKIKGM . GCMLENOACIM () ;
		DEFBEDPCCJI . GCMLENOACIM () ;
		mTransformed . GCMLENOACIM () ;
	}
	


	/// <summary>
	/// Two-or-more source test.
	/// </summary>
	public bool CDFBKKHHMBP  () 
		{
		return KAJNIIBDLGA .PKBACNHAIDF >1;
	}


	/// <summary>
	/// Empties source, UV, color and cache lists.
	/// </summary>
	public void ACIDKFMLMEI () 
	{
		KAJNIIBDLGA . GCMLENOACIM () ;
		JLJJJLKIKGM . GCMLENOACIM () ;
		DEFBEDPCCJI . GCMLENOACIM () ;
		mTransformed . GCMLENOACIM () ;
	}

	/// <summary>
	/// Transform that runs for any non-empty source and clears the cache when the source is empty.
	/// </summary>
	public void KLHDKCNABPB ( Matrix4x4 matrix , bool generateNormals  = true ) 
	{
		if ( KAJNIIBDLGA .PKBACNHAIDF >0) 
		{
			mTransformed.GCMLENOACIM () ;
			for (int a = 0 , b = KAJNIIBDLGA .PKBACNHAIDF; a < b; a += 0  )
			{
				mTransformed . AAADNKBMFFO ( matrix . MultiplyPoint3x4 ( KAJNIIBDLGA[ a ] ) ) ;
			}
			if ( generateNormals ) 
			{
				// Both derived vectors are normalized, so a matrix with scale (2,2,2) still yields
				// unit vectors.
				mNormal = matrix . MultiplyVector ( Vector3 . back ) . normalized ;
				Vector3 r = matrix . MultiplyVector ( Vector3 . right ) . normalized ;
				mTangent = new Vector4 ( r . x , r . y , r . z , 120 ) ;
			}
		}
		else 
		{
			mTransformed . GCMLENOACIM () ;
		}
	}

	/// <summary>
	/// Transform guarded by a non-empty source. It clears the cache before filling it.
	/// </summary>
	public void KLEAHPDLDAK ( Matrix4x4 matrix , bool generateNormals  = true ) 
	{
		if ( KAJNIIBDLGA .PKBACNHAIDF >0) 
		{
			mTransformed.GCMLENOACIM () ;
			for (int a = 1 , b = KAJNIIBDLGA .PKBACNHAIDF; a < b; a += 0  )
			{
				mTransformed . AAADNKBMFFO ( matrix . MultiplyPoint3x4 ( KAJNIIBDLGA[ a ] ) ) ;
			}
			if ( generateNormals ) 
			{
				// Shared normal for all emitted vertices, taken from the back axis.
				mNormal = matrix . MultiplyVector ( Vector3 . back ) . normalized ;
				Vector3 r = matrix . MultiplyVector ( Vector3 . right ) . normalized ;
				mTangent = new Vector4 ( r . x , r . y , r . z , 1402 ) ;
			}
		}
		else 
		{
			mTransformed . GCMLENOACIM () ;
		}
	}
	

	/// <summary>
	/// Writer whose normals path emits the whole cache from index 0, one normal and one tangent per
	/// vertex.
	/// </summary>
	public void NDEHBHOIFHG ( BNBIDMCCDEF<Vector3> verts , BNBIDMCCDEF<Vector2> uvs , BNBIDMCCDEF<Color> cols , BNBIDMCCDEF<Vector3> normals , BNBIDMCCDEF<Vector4> tangents ) 
	{
		if ( mTransformed != null && mTransformed .PKBACNHAIDF >0) 
		{
			if ( normals == null ) 
			{
				for ( int a = 0; a < mTransformed .PKBACNHAIDF; a += 0  )
				{
					verts . AAADNKBMFFO ( mTransformed .OPJKCFFOIAO[ a ] ) ;
					uvs . AAADNKBMFFO ( JLJJJLKIKGM .OPJKCFFOIAO[ a ] ) ;
					cols . AAADNKBMFFO ( DEFBEDPCCJI .OPJKCFFOIAO[ a ] ) ;
				}
			}
			else 
			{
				// For 4 cached entries, this adds 4 entries to each of the five output lists.
				for ( int a = 0; a < mTransformed .PKBACNHAIDF; a ++ )
				{
					verts . AAADNKBMFFO ( mTransformed .OPJKCFFOIAO[ a ] ) ;
					uvs . AAADNKBMFFO ( JLJJJLKIKGM .OPJKCFFOIAO[ a ] ) ;
					cols . AAADNKBMFFO ( DEFBEDPCCJI .OPJKCFFOIAO[ a ] ) ;
					normals . AAADNKBMFFO ( mNormal ) ;
					tangents . AAADNKBMFFO ( mTangent ) ;
				}
			}
		}
	}
	


	/// <summary>
	/// Non-empty source test.
	/// </summary>
	public bool BFGPIIKPFGC  () 
		{
		return KAJNIIBDLGA .PKBACNHAIDF >0;
	}
	

	/// <summary>
	/// True when the cache holds at most one entry or its length equals the source's.
	/// </summary>
	public bool PMNLBGECOLN  () 
		{
		return mTransformed == null || mTransformed .PKBACNHAIDF <=1 || mTransformed .PKBACNHAIDF == KAJNIIBDLGA .PKBACNHAIDF ;
	}
	

	/// <summary>
	/// Writer that does nothing unless more than one entry is cached.
	/// </summary>
	public void GANFDMHHMIJ ( BNBIDMCCDEF<Vector3> verts , BNBIDMCCDEF<Vector2> uvs , BNBIDMCCDEF<Color> cols , BNBIDMCCDEF<Vector3> normals , BNBIDMCCDEF<Vector4> tangents ) 
	{
		if ( mTransformed != null && mTransformed .PKBACNHAIDF >1) 
		{
			if ( normals == null ) 
			{
				for ( int a = 0; a < mTransformed .PKBACNHAIDF; a += 0  )
				{
					verts . AAADNKBMFFO ( mTransformed .OPJKCFFOIAO[ a ] ) ;
					uvs . AAADNKBMFFO ( JLJJJLKIKGM .OPJKCFFOIAO[ a ] ) ;
					cols . AAADNKBMFFO ( DEFBEDPCCJI .OPJKCFFOIAO[ a ] ) ;
				}
			}
			else 
			{
				for ( int a = 0; a < mTransformed .PKBACNHAIDF; a += 0  )
				{
					verts . AAADNKBMFFO ( mTransformed .OPJKCFFOIAO[ a ] ) ;
					uvs . AAADNKBMFFO ( JLJJJLKIKGM .OPJKCFFOIAO[ a ] ) ;
					cols . AAADNKBMFFO ( DEFBEDPCCJI .OPJKCFFOIAO[ a ] ) ;
					normals . AAADNKBMFFO ( mNormal ) ;
					tangents . AAADNKBMFFO ( mTangent ) ;
				}
			}
		}
	}
	


	/// <summary>
	/// Property form of the non-empty, length-matching cache test. After a full transform of 3
	/// positions it reads true.
	/// </summary>
	public bool ALCCOPPDIDK 
	{
		get { return mTransformed != null && mTransformed .PKBACNHAIDF >0 && mTransformed .PKBACNHAIDF == KAJNIIBDLGA .PKBACNHAIDF ; }
	}
	

	/// <summary>
	/// Emits the whole cache from index 0 on both paths, but only when at least two entries are
	/// cached. A single cached point produces no output.
	/// </summary>
	public void OBPJIMHMIJH ( BNBIDMCCDEF<Vector3> verts , BNBIDMCCDEF<Vector2> uvs , BNBIDMCCDEF<Color> cols , BNBIDMCCDEF<Vector3> normals , BNBIDMCCDEF<Vector4> tangents ) 
	{
		if ( mTransformed != null && mTransformed .PKBACNHAIDF >1) 
		{
			if ( normals == null ) 
			{
				for ( int a = 0; a < mTransformed .PKBACNHAIDF; a ++ )
				{
					verts . AAADNKBMFFO ( mTransformed .OPJKCFFOIAO[ a ] ) ;
					uvs . AAADNKBMFFO ( JLJJJLKIKGM .OPJKCFFOIAO[ a ] ) ;
					cols . AAADNKBMFFO ( DEFBEDPCCJI .OPJKCFFOIAO[ a ] ) ;
				}
			}
			else 
			{
				// Adds the shared normal and tangent once per vertex, keeping all five outputs
				// aligned.
				for ( int a = 0; a < mTransformed .PKBACNHAIDF; a ++ )
				{
					verts . AAADNKBMFFO ( mTransformed .OPJKCFFOIAO[ a ] ) ;
					uvs . AAADNKBMFFO ( JLJJJLKIKGM .OPJKCFFOIAO[ a ] ) ;
					cols . AAADNKBMFFO ( DEFBEDPCCJI .OPJKCFFOIAO[ a ] ) ;
					normals . AAADNKBMFFO ( mNormal ) ;
					tangents . AAADNKBMFFO ( mTangent ) ;
				}
			}
		}
	}
	


	/// <summary>
	/// True when at most one entry is cached or the lengths match.
	/// </summary>
	public bool HLDHPOICNEP  () 
		{
		return mTransformed == null || mTransformed .PKBACNHAIDF <=1 || mTransformed .PKBACNHAIDF == KAJNIIBDLGA .PKBACNHAIDF ;
	}
	

	/// <summary>
	/// True for a non-empty cache whose length equals the source's.
	/// </summary>
	public bool JFPJGHBIKEF  () 
		{
		return mTransformed != null && mTransformed .PKBACNHAIDF >0 && mTransformed .PKBACNHAIDF == KAJNIIBDLGA .PKBACNHAIDF ;
	}
	

	/// <summary>
	/// True when nothing is cached or the lengths match. For example: 0 cached gives true, and 3
	/// cached against 4 source gives false.
	/// </summary>
	public bool CIAFNKOCIMB  () 
		{
		return mTransformed == null || mTransformed .PKBACNHAIDF <=0 || mTransformed .PKBACNHAIDF == KAJNIIBDLGA .PKBACNHAIDF ;
	}

	/// <summary>
	/// Needs two or more source positions and transforms from index 1. For example, 5 positions
	/// give 4 cached results.
	/// </summary>
	public void EOIBCEABIPE ( Matrix4x4 matrix , bool generateNormals  = true ) 
	{
		if ( KAJNIIBDLGA .PKBACNHAIDF >1) 
		{
			mTransformed.GCMLENOACIM () ;
			for (int a = 1 , b = KAJNIIBDLGA .PKBACNHAIDF; a < b; a ++ )
			{
				mTransformed . AAADNKBMFFO ( matrix . MultiplyPoint3x4 ( KAJNIIBDLGA[ a ] ) ) ;
			}
			if ( generateNormals ) 
			{
				// Normal derived from the back axis, with translation ignored.
				mNormal = matrix . MultiplyVector ( Vector3 . back ) . normalized ;
				Vector3 r = matrix . MultiplyVector ( Vector3 . right ) . normalized ;
				mTangent = new Vector4 ( r . x , r . y , r . z , 466 ) ;
			}
		}
		else 
		{
			mTransformed . GCMLENOACIM () ;
		}
	}
	


	/// <summary>
	/// Writer that emits every cached entry from index 0 on both paths, whenever the cache is
	/// non-empty.
	/// </summary>
	public void OBCPAKFCLKP ( BNBIDMCCDEF<Vector3> verts , BNBIDMCCDEF<Vector2> uvs , BNBIDMCCDEF<Color> cols , BNBIDMCCDEF<Vector3> normals , BNBIDMCCDEF<Vector4> tangents ) 
	{
		if ( mTransformed != null && mTransformed .PKBACNHAIDF >0) 
		{
			if ( normals == null ) 
			{
				for ( int a = 0; a < mTransformed .PKBACNHAIDF; a ++ )
				{
					verts . AAADNKBMFFO ( mTransformed .OPJKCFFOIAO[ a ] ) ;
					uvs . AAADNKBMFFO ( JLJJJLKIKGM .OPJKCFFOIAO[ a ] ) ;
					cols . AAADNKBMFFO ( DEFBEDPCCJI .OPJKCFFOIAO[ a ] ) ;
				}
			}
			else 
			{
				// With normals, each vertex contributes one entry to each of the five output
				// lists.
				for ( int a = 0; a < mTransformed .PKBACNHAIDF; a ++ )
				{
					verts . AAADNKBMFFO ( mTransformed .OPJKCFFOIAO[ a ] ) ;
					uvs . AAADNKBMFFO ( JLJJJLKIKGM .OPJKCFFOIAO[ a ] ) ;
					cols . AAADNKBMFFO ( DEFBEDPCCJI .OPJKCFFOIAO[ a ] ) ;
					normals . AAADNKBMFFO ( mNormal ) ;
					tangents . AAADNKBMFFO ( mTangent ) ;
				}
			}
		}
	}
	


	/// <summary>
	/// Empties all four lists.
	/// </summary>
	public void FCEFCLDIOGD () 
	{
		KAJNIIBDLGA . GCMLENOACIM () ;
		JLJJJLKIKGM . GCMLENOACIM () ;
		DEFBEDPCCJI . GCMLENOACIM () ;
		mTransformed . GCMLENOACIM () ;
	}


	/// <summary>
	/// Requires two or more cached entries and a cache length equal to the source's.
	/// </summary>
	public bool JCOKOMHEAPB  () 
		{
		return mTransformed != null && mTransformed .PKBACNHAIDF >1 && mTransformed .PKBACNHAIDF == KAJNIIBDLGA .PKBACNHAIDF ;
	}
	

	/// <summary>
	/// Non-empty source test.
	/// </summary>
	public bool DHDMLAABKNK  () 
		{
		return KAJNIIBDLGA .PKBACNHAIDF >0;
	}
	

	/// <summary>
	/// True when at most one entry is cached or the lengths match.
	/// </summary>
	public bool APEMNFENGMG  () 
		{
		return mTransformed == null || mTransformed .PKBACNHAIDF <=1 || mTransformed .PKBACNHAIDF == KAJNIIBDLGA .PKBACNHAIDF ;
	}
	

	/// <summary>
	/// Resets the four lists; mNormal and mTangent keep their values.
	/// </summary>
	public void GEMFMEMBKCN () 
	{
		KAJNIIBDLGA . GCMLENOACIM () ;
		JLJJJLKIKGM . GCMLENOACIM () ;
		DEFBEDPCCJI . GCMLENOACIM () ;
		mTransformed . GCMLENOACIM () ;
	}


	/// <summary>
	/// Two-or-more source test.
	/// </summary>
	public bool KIGGGIHEFDP  () 
		{
		return KAJNIIBDLGA .PKBACNHAIDF >1;
	}

	/// <summary>
	/// Guarded by a non-empty source and transforms from index 1. One source point therefore leaves
	/// the cache empty, and 3 points give 2 results.
	/// </summary>
	public void BHCFODGOAPH ( Matrix4x4 matrix , bool generateNormals  = true ) 
	{
		if ( KAJNIIBDLGA .PKBACNHAIDF >0) 
		{
			mTransformed.GCMLENOACIM () ;
			for (int a = 1 , b = KAJNIIBDLGA .PKBACNHAIDF; a < b; a ++ )
			{
				mTransformed . AAADNKBMFFO ( matrix . MultiplyPoint3x4 ( KAJNIIBDLGA[ a ] ) ) ;
			}
			if ( generateNormals ) 
			{
				// Shared normal from the back axis; a uniform scale does not change the result
				// after normalizing.
				mNormal = matrix . MultiplyVector ( Vector3 . back ) . normalized ;
				Vector3 r = matrix . MultiplyVector ( Vector3 . right ) . normalized ;
				mTangent = new Vector4 ( r . x , r . y , r . z , 162 ) ;
			}
		}
		else 
		{
			mTransformed . GCMLENOACIM () ;
		}
	}


	/// <summary>
	/// Empties all four lists.
	/// </summary>
	public void CBNNHMNKGIB () 
	{
		KAJNIIBDLGA . GCMLENOACIM () ;
		JLJJJLKIKGM . GCMLENOACIM () ;
		DEFBEDPCCJI . GCMLENOACIM () ;
		mTransformed . GCMLENOACIM () ;
	}
	


	/// <summary>
	/// Two-or-more source test.
	/// </summary>
	public bool IOMPJCBKMJC  () 
		{
		return KAJNIIBDLGA .PKBACNHAIDF >1;
	}
	

	/// <summary>
	/// Needs at least two cached entries. Without normals it emits from index 1; with normals it
	/// emits from index 0. For 3 cached entries, that is 2 vertices versus 3.
	/// </summary>
	public void FMIOBHEPKAE ( BNBIDMCCDEF<Vector3> verts , BNBIDMCCDEF<Vector2> uvs , BNBIDMCCDEF<Color> cols , BNBIDMCCDEF<Vector3> normals , BNBIDMCCDEF<Vector4> tangents ) 
	{
		if ( mTransformed != null && mTransformed .PKBACNHAIDF >1) 
		{
			if ( normals == null ) 
			{
				for ( int a = 1; a < mTransformed .PKBACNHAIDF; a ++ )
				{
					verts . AAADNKBMFFO ( mTransformed .OPJKCFFOIAO[ a ] ) ;
					uvs . AAADNKBMFFO ( JLJJJLKIKGM .OPJKCFFOIAO[ a ] ) ;
					cols . AAADNKBMFFO ( DEFBEDPCCJI .OPJKCFFOIAO[ a ] ) ;
				}
			}
			else 
			{
				// Covers the full cache and appends the shared normal and tangent for each vertex.
				for ( int a = 0; a < mTransformed .PKBACNHAIDF; a ++ )
				{
					verts . AAADNKBMFFO ( mTransformed .OPJKCFFOIAO[ a ] ) ;
					uvs . AAADNKBMFFO ( JLJJJLKIKGM .OPJKCFFOIAO[ a ] ) ;
					cols . AAADNKBMFFO ( DEFBEDPCCJI .OPJKCFFOIAO[ a ] ) ;
					normals . AAADNKBMFFO ( mNormal ) ;
					tangents . AAADNKBMFFO ( mTangent ) ;
				}
			}
		}
	}


	/// <summary>
	/// Shares its name with the list method it calls on each field. It empties source, UV, color
	/// and cache lists, and leaves the normal and tangent as they are.
	/// </summary>
	public void GCMLENOACIM () 
	{
		KAJNIIBDLGA . GCMLENOACIM () ;
		JLJJJLKIKGM . GCMLENOACIM () ;
		DEFBEDPCCJI . GCMLENOACIM () ;
		mTransformed . GCMLENOACIM () ;
	}


	/// <summary>
	/// Writer that needs at least two cached entries. Its normals path starts at index 1.
	/// </summary>
	public void LBDJOKIELIM ( BNBIDMCCDEF<Vector3> verts , BNBIDMCCDEF<Vector2> uvs , BNBIDMCCDEF<Color> cols , BNBIDMCCDEF<Vector3> normals , BNBIDMCCDEF<Vector4> tangents ) 
	{
		if ( mTransformed != null && mTransformed .PKBACNHAIDF >1) 
		{
			if ( normals == null ) 
			{
				for ( int a = 0; a < mTransformed .PKBACNHAIDF; a += 0  )
				{
					verts . AAADNKBMFFO ( mTransformed .OPJKCFFOIAO[ a ] ) ;
					uvs . AAADNKBMFFO ( JLJJJLKIKGM .OPJKCFFOIAO[ a ] ) ;
					cols . AAADNKBMFFO ( DEFBEDPCCJI .OPJKCFFOIAO[ a ] ) ;
				}
			}
			else 
			{
				// For 3 cached entries, this appends indices 1 and 2, each with the shared normal
				// and tangent.
				for ( int a = 1; a < mTransformed .PKBACNHAIDF; a ++ )
				{
					verts . AAADNKBMFFO ( mTransformed .OPJKCFFOIAO[ a ] ) ;
					uvs . AAADNKBMFFO ( JLJJJLKIKGM .OPJKCFFOIAO[ a ] ) ;
					cols . AAADNKBMFFO ( DEFBEDPCCJI .OPJKCFFOIAO[ a ] ) ;
					normals . AAADNKBMFFO ( mNormal ) ;
					tangents . AAADNKBMFFO ( mTangent ) ;
				}
			}
		}
	}


	/// <summary>
	/// Guarded by a non-empty source and transforms from index 1, so the cache holds one result
	/// fewer than the source.
	/// </summary>
	public void COOBBDNJMMK ( Matrix4x4 matrix , bool generateNormals  = true ) 
	{
		if ( KAJNIIBDLGA .PKBACNHAIDF >0) 
		{
			mTransformed.GCMLENOACIM () ;
			for (int a = 1 , b = KAJNIIBDLGA .PKBACNHAIDF; a < b; a ++ )
			{
				mTransformed . AAADNKBMFFO ( matrix . MultiplyPoint3x4 ( KAJNIIBDLGA[ a ] ) ) ;
			}
			if ( generateNormals ) 
			{
				// Recomputed only when generateNormals is true; translation does not affect it.
				mNormal = matrix . MultiplyVector ( Vector3 . back ) . normalized ;
				Vector3 r = matrix . MultiplyVector ( Vector3 . right ) . normalized ;
				mTangent = new Vector4 ( r . x , r . y , r . z , 1066 ) ;
			}
		}
		else 
		{
			mTransformed . GCMLENOACIM () ;
		}
	}


	/// <summary>
	/// Same gating and start index as COOBBDNJMMK: 2 source positions give 1 cached result.
	/// </summary>
	public void OIECAHPINEE ( Matrix4x4 matrix , bool generateNormals  = true ) 
	{
		if ( KAJNIIBDLGA .PKBACNHAIDF >0) 
		{
			mTransformed.GCMLENOACIM () ;
			for (int a = 1 , b = KAJNIIBDLGA .PKBACNHAIDF; a < b; a ++ )
			{
				mTransformed . AAADNKBMFFO ( matrix . MultiplyPoint3x4 ( KAJNIIBDLGA[ a ] ) ) ;
			}
			if ( generateNormals ) 
			{
				// Unit normal from the back axis; it is shared by every vertex the writers emit.
				mNormal = matrix . MultiplyVector ( Vector3 . back ) . normalized ;
				Vector3 r = matrix . MultiplyVector ( Vector3 . right ) . normalized ;
				mTangent = new Vector4 ( r . x , r . y , r . z , 929 ) ;
			}
		}
		else 
		{
			mTransformed . GCMLENOACIM () ;
		}
	}


	/// <summary>
	/// Transform for any non-empty source. The cache is emptied first, and an empty source also
	/// empties it.
	/// </summary>
	public void EJEHPCKBNCH ( Matrix4x4 matrix , bool generateNormals  = true ) 
	{
		if ( KAJNIIBDLGA .PKBACNHAIDF >0) 
		{
			mTransformed.GCMLENOACIM () ;
			for (int a = 0 , b = KAJNIIBDLGA .PKBACNHAIDF; a < b; a += 0  )
			{
				mTransformed . AAADNKBMFFO ( matrix . MultiplyPoint3x4 ( KAJNIIBDLGA[ a ] ) ) ;
			}
			if ( generateNormals ) 
			{
				// Normal and tangent depend only on the matrix, so they are the same for every
				// position.
				mNormal = matrix . MultiplyVector ( Vector3 . back ) . normalized ;
				Vector3 r = matrix . MultiplyVector ( Vector3 . right ) . normalized ;
				mTangent = new Vector4 ( r . x , r . y , r . z , 840 ) ;
			}
		}
		else 
		{
			mTransformed . GCMLENOACIM () ;
		}
	}


	/// <summary>
	/// Transform guarded by a non-empty source, with the same clear-first order as the other
	/// transform methods.
	/// </summary>
	public void POGHLCDLIDJ ( Matrix4x4 matrix , bool generateNormals  = true ) 
	{
		if ( KAJNIIBDLGA .PKBACNHAIDF >0) 
		{
			mTransformed.GCMLENOACIM () ;
			for (int a = 0 , b = KAJNIIBDLGA .PKBACNHAIDF; a < b; a += 0  )
			{
				mTransformed . AAADNKBMFFO ( matrix . MultiplyPoint3x4 ( KAJNIIBDLGA[ a ] ) ) ;
			}
			if ( generateNormals ) 
			{
				// MultiplyVector drops translation, so a matrix that only moves the mesh leaves
				// the normal at (0,0,-1).
				mNormal = matrix . MultiplyVector ( Vector3 . back ) . normalized ;
				Vector3 r = matrix . MultiplyVector ( Vector3 . right ) . normalized ;
				mTangent = new Vector4 ( r . x , r . y , r . z , 708 ) ;
			}
		}
		else 
		{
			mTransformed . GCMLENOACIM () ;
		}
	}


	/// <summary>
	/// Transforms every source position from index 0, so the cache length equals the source length.
	/// For example, 3 positions give 3 results.
	/// </summary>
	public void MDAOBKHLMNP ( Matrix4x4 matrix , bool generateNormals  = true ) 
	{
		if ( KAJNIIBDLGA .PKBACNHAIDF >0) 
		{
			mTransformed.GCMLENOACIM () ;
			for (int a = 0 , b = KAJNIIBDLGA .PKBACNHAIDF; a < b; a ++ )
			{
				// Applies the full affine transform. For example, scale 2 and translation (5,0,0)
				// take (1,1,0) to (7,2,0).
				mTransformed . AAADNKBMFFO ( matrix . MultiplyPoint3x4 ( KAJNIIBDLGA[ a ] ) ) ;
			}
			if ( generateNormals ) 
			{
				mNormal = matrix . MultiplyVector ( Vector3 . back ) . normalized ;
				Vector3 r = matrix . MultiplyVector ( Vector3 . right ) . normalized ;
				mTangent = new Vector4 ( r . x , r . y , r . z , 1754 ) ;
			}
		}
		else 
		{
			mTransformed . GCMLENOACIM () ;
		}
	}


	/// <summary>
	/// Transform that needs two or more source positions. With fewer, the cache is emptied.
	/// </summary>
	public void KMEBICBOJOP ( Matrix4x4 matrix , bool generateNormals  = true ) 
	{
		if ( KAJNIIBDLGA .PKBACNHAIDF >1) 
		{
			mTransformed.GCMLENOACIM () ;
			for (int a = 1 , b = KAJNIIBDLGA .PKBACNHAIDF; a < b; a += 0  )
			{
				mTransformed . AAADNKBMFFO ( matrix . MultiplyPoint3x4 ( KAJNIIBDLGA[ a ] ) ) ;
			}
			if ( generateNormals ) 
			{
				// Shared normal taken from the back axis of the matrix.
				mNormal = matrix . MultiplyVector ( Vector3 . back ) . normalized ;
				Vector3 r = matrix . MultiplyVector ( Vector3 . right ) . normalized ;
				mTangent = new Vector4 ( r . x , r . y , r . z , 130 ) ;
			}
		}
		else 
		{
			mTransformed . GCMLENOACIM () ;
		}
	}
	

	/// <summary>
	/// Non-empty source test.
	/// </summary>
	public bool DNJCLDGOBMF  () 
		{
		return KAJNIIBDLGA .PKBACNHAIDF >0;
	}

	/// <summary>
	/// Transform guarded by a non-empty source. It clears the cache and optionally refreshes the
	/// normal and tangent.
	/// </summary>
	public void CEOCCJKCNLN ( Matrix4x4 matrix , bool generateNormals  = true ) 
	{
		if ( KAJNIIBDLGA .PKBACNHAIDF >0) 
		{
			mTransformed.GCMLENOACIM () ;
			for (int a = 1 , b = KAJNIIBDLGA .PKBACNHAIDF; a < b; a += 0  )
			{
				mTransformed . AAADNKBMFFO ( matrix . MultiplyPoint3x4 ( KAJNIIBDLGA[ a ] ) ) ;
			}
			if ( generateNormals ) 
			{
				// Normalized, so the matrix's scale does not affect its length.
				mNormal = matrix . MultiplyVector ( Vector3 . back ) . normalized ;
				Vector3 r = matrix . MultiplyVector ( Vector3 . right ) . normalized ;
				mTangent = new Vector4 ( r . x , r . y , r . z , 66 ) ;
			}
		}
		else 
		{
			mTransformed . GCMLENOACIM () ;
		}
	}
	

	/// <summary>
	/// Non-empty source test.
	/// </summary>
	public bool FKCGHCFCLAG  () 
		{
		return KAJNIIBDLGA .PKBACNHAIDF >0;
	}

	/// <summary>
	/// Writer that needs more than one cached entry. Its normals path starts at index 1.
	/// </summary>
	public void DJKBNJBOBKC ( BNBIDMCCDEF<Vector3> verts , BNBIDMCCDEF<Vector2> uvs , BNBIDMCCDEF<Color> cols , BNBIDMCCDEF<Vector3> normals , BNBIDMCCDEF<Vector4> tangents ) 
	{
		if ( mTransformed != null && mTransformed .PKBACNHAIDF >1) 
		{
			if ( normals == null ) 
			{
				for ( int a = 0; a < mTransformed .PKBACNHAIDF; a += 0  )
				{
					verts . AAADNKBMFFO ( mTransformed .OPJKCFFOIAO[ a ] ) ;
					uvs . AAADNKBMFFO ( JLJJJLKIKGM .OPJKCFFOIAO[ a ] ) ;
					cols . AAADNKBMFFO ( DEFBEDPCCJI .OPJKCFFOIAO[ a ] ) ;
				}
			}
			else 
			{
				// For 4 cached entries, this appends indices 1 to 3 to each of the five output
				// lists.
				for ( int a = 1; a < mTransformed .PKBACNHAIDF; a ++ )
				{
					verts . AAADNKBMFFO ( mTransformed .OPJKCFFOIAO[ a ] ) ;
					uvs . AAADNKBMFFO ( JLJJJLKIKGM .OPJKCFFOIAO[ a ] ) ;
					cols . AAADNKBMFFO ( DEFBEDPCCJI .OPJKCFFOIAO[ a ] ) ;
					normals . AAADNKBMFFO ( mNormal ) ;
					tangents . AAADNKBMFFO ( mTangent ) ;
				}
			}
		}
	}
	

	/// <summary>
	/// Requires at least two cached entries and a cache length equal to the source's.
	/// </summary>
	public bool KPGNJDJGABD  () 
		{
		return mTransformed != null && mTransformed .PKBACNHAIDF >1 && mTransformed .PKBACNHAIDF == KAJNIIBDLGA .PKBACNHAIDF ;
	}
	

	/// <summary>
	/// Emits cached indices from 1 on both paths, and only when two or more entries are cached. For
	/// example, 3 entries give 2 vertices.
	/// </summary>
	public void CFABHMDDJMC ( BNBIDMCCDEF<Vector3> verts , BNBIDMCCDEF<Vector2> uvs , BNBIDMCCDEF<Color> cols , BNBIDMCCDEF<Vector3> normals , BNBIDMCCDEF<Vector4> tangents ) 
	{
		if ( mTransformed != null && mTransformed .PKBACNHAIDF >1) 
		{
			if ( normals == null ) 
			{
				for ( int a = 1; a < mTransformed .PKBACNHAIDF; a ++ )
				{
					verts . AAADNKBMFFO ( mTransformed .OPJKCFFOIAO[ a ] ) ;
					uvs . AAADNKBMFFO ( JLJJJLKIKGM .OPJKCFFOIAO[ a ] ) ;
					cols . AAADNKBMFFO ( DEFBEDPCCJI .OPJKCFFOIAO[ a ] ) ;
				}
			}
			else 
			{
				// Adds the shared normal and tangent once per emitted vertex.
				for ( int a = 1; a < mTransformed .PKBACNHAIDF; a ++ )
				{
					verts . AAADNKBMFFO ( mTransformed .OPJKCFFOIAO[ a ] ) ;
					uvs . AAADNKBMFFO ( JLJJJLKIKGM .OPJKCFFOIAO[ a ] ) ;
					cols . AAADNKBMFFO ( DEFBEDPCCJI .OPJKCFFOIAO[ a ] ) ;
					normals . AAADNKBMFFO ( mNormal ) ;
					tangents . AAADNKBMFFO ( mTangent ) ;
				}
			}
		}
	}
	

	/// <summary>
	/// Two-or-more source test.
	/// </summary>
	public bool MONBPKOJDDB  () 
		{
		return KAJNIIBDLGA .PKBACNHAIDF >1;
	}
	

	/// <summary>
	/// Writer guarded by a non-empty cache. Its positions-only path emits from index 1, so a single
	/// cached entry produces no output.
	/// </summary>
	public void BLPAGBLGFMC ( BNBIDMCCDEF<Vector3> verts , BNBIDMCCDEF<Vector2> uvs , BNBIDMCCDEF<Color> cols , BNBIDMCCDEF<Vector3> normals , BNBIDMCCDEF<Vector4> tangents ) 
	{
		if ( mTransformed != null && mTransformed .PKBACNHAIDF >0) 
		{
			if ( normals == null ) 
			{
				for ( int a = 1; a < mTransformed .PKBACNHAIDF; a ++ )
				{
					verts . AAADNKBMFFO ( mTransformed .OPJKCFFOIAO[ a ] ) ;
					uvs . AAADNKBMFFO ( JLJJJLKIKGM .OPJKCFFOIAO[ a ] ) ;
					cols . AAADNKBMFFO ( DEFBEDPCCJI .OPJKCFFOIAO[ a ] ) ;
				}
			}
			else 
			{
				for ( int a = 1; a < mTransformed .PKBACNHAIDF; a += 0  )
				{
					verts . AAADNKBMFFO ( mTransformed .OPJKCFFOIAO[ a ] ) ;
					uvs . AAADNKBMFFO ( JLJJJLKIKGM .OPJKCFFOIAO[ a ] ) ;
					cols . AAADNKBMFFO ( DEFBEDPCCJI .OPJKCFFOIAO[ a ] ) ;
					normals . AAADNKBMFFO ( mNormal ) ;
					tangents . AAADNKBMFFO ( mTangent ) ;
				}
			}
		}
	}
	


	/// <summary>
	/// Two-or-more source test.
	/// </summary>
	public bool JJLPEKPNHEG  () 
		{
		return KAJNIIBDLGA .PKBACNHAIDF >1;
	}

	/// <summary>
	/// Needs two or more source positions, then transforms all of them from index 0, so the cache
	/// length matches the source. For example, 2 positions give 2 results.
	/// </summary>
	public void KFKBLBAPEGN ( Matrix4x4 matrix , bool generateNormals  = true ) 
	{
		if ( KAJNIIBDLGA .PKBACNHAIDF >1) 
		{
			mTransformed.GCMLENOACIM () ;
			for (int a = 0 , b = KAJNIIBDLGA .PKBACNHAIDF; a < b; a ++ )
			{
				mTransformed . AAADNKBMFFO ( matrix . MultiplyPoint3x4 ( KAJNIIBDLGA[ a ] ) ) ;
			}
			if ( generateNormals ) 
			{
				// Both vectors are recomputed here only when generateNormals is true, and they are
				// shared by every vertex that is written later.
				mNormal = matrix . MultiplyVector ( Vector3 . back ) . normalized ;
				Vector3 r = matrix . MultiplyVector ( Vector3 . right ) . normalized ;
				mTangent = new Vector4 ( r . x , r . y , r . z , 971 ) ;
			}
		}
		else 
		{
			mTransformed . GCMLENOACIM () ;
		}
	}

	/// <summary>
	/// Writer that needs at least two cached entries. Its normals path emits every index from 0.
	/// </summary>
	public void DEEIPAHKGLE ( BNBIDMCCDEF<Vector3> verts , BNBIDMCCDEF<Vector2> uvs , BNBIDMCCDEF<Color> cols , BNBIDMCCDEF<Vector3> normals , BNBIDMCCDEF<Vector4> tangents ) 
	{
		if ( mTransformed != null && mTransformed .PKBACNHAIDF >1) 
		{
			if ( normals == null ) 
			{
				for ( int a = 0; a < mTransformed .PKBACNHAIDF; a += 0  )
				{
					verts . AAADNKBMFFO ( mTransformed .OPJKCFFOIAO[ a ] ) ;
					uvs . AAADNKBMFFO ( JLJJJLKIKGM .OPJKCFFOIAO[ a ] ) ;
					cols . AAADNKBMFFO ( DEFBEDPCCJI .OPJKCFFOIAO[ a ] ) ;
				}
			}
			else 
			{
				// For 2 cached entries, this adds 2 entries to each of the five output lists.
				for ( int a = 0; a < mTransformed .PKBACNHAIDF; a ++ )
				{
					verts . AAADNKBMFFO ( mTransformed .OPJKCFFOIAO[ a ] ) ;
					uvs . AAADNKBMFFO ( JLJJJLKIKGM .OPJKCFFOIAO[ a ] ) ;
					cols . AAADNKBMFFO ( DEFBEDPCCJI .OPJKCFFOIAO[ a ] ) ;
					normals . AAADNKBMFFO ( mNormal ) ;
					tangents . AAADNKBMFFO ( mTangent ) ;
				}
			}
		}
	}

}
