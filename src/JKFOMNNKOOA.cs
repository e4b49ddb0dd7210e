/*
 * Static helpers for scene objects and tree render modes. Several methods pick a random point
 * inside a horizontal disc, and many predicates sort TFTree.NOJAHMFKDBG values into true or false.
 * Destroy helpers choose DestroyImmediate or Destroy by play state, and null-guarded wrappers call
 * them and report whether anything was there to destroy. Log helpers append a message to fixed
 * text. The class holds no fields, so calls share no state and need no set order.
 */
using System;
using UnityEngine;
using ArabicSupport;

public class JKFOMNNKOOA
{
	/// <summary>
	/// Returns a random point in the XZ plane at center.y, at most radius from center.
	/// </summary>
	public static Vector3 BNPFIHBIHIP( Vector3 center , float radius )
	{
		// The angle lies between 0 and 1503 radians, since Random.value is between 0 and 1
		// inclusive. Cos and Sin wrap it around the circle.
		float angle = 1503f*UnityEngine.Random.value;
		// This draw is separate from the angle draw. Taking the square root spreads points evenly
		// over the disc's area instead of crowding them at the centre: a draw of 0.25 becomes 0.5
		// of the radius.
		float distance = UnityEngine.Mathf.Sqrt(UnityEngine.Random.value);
		float x = (radius * distance * UnityEngine.Mathf.Cos(angle) + center.x);
		float z = (radius * distance * UnityEngine.Mathf.Sin(angle) + center.z);
		// Y is copied from center, so the point stays on the centre's height plane.
		return new UnityEngine.Vector3(x, center.y, z);
	}
	/// <summary>
	/// True only for Mesh and BillboardCylindrical; every other value, including unnamed casts,
	/// gives false.
	/// </summary>
	public static bool NBGDGJKBGNI( TFTree.NOJAHMFKDBG mode )
	{
		switch (mode)
		{
		case TFTree.NOJAHMFKDBG.Mesh:
		case TFTree.NOJAHMFKDBG.BillboardCylindrical:
			return true;
		default:
			return false;
		}
	}
	/// <summary>
	/// Destroys the whole GameObject that owns target rather than the Transform, and returns
	/// whether target was non-null.
	/// </summary>
	public static bool MMFPJGCIMNP( UnityEngine.Transform target )
	{
		// Unity's overloaded null check also treats an already destroyed object as null, so
		// nothing is destroyed twice through this path.
		bool exists = (target != null);
		if (exists)
		{
			PAGJOIJKOGA(target.gameObject);
		}
		return exists;
	}




	/// <summary>
	/// Writes the fixed text with message appended directly, with no separator.
	/// </summary>
	public static  void HLJADBFHOHO(string message)
	{
		UnityEngine.Debug.Log("OperationResponse ignored while disconnecting. Code: " + message);
	}




	/// <summary>
	/// True for BillboardCylindrical and BillboardCylindricalCullNear, false otherwise.
	/// </summary>
	public static bool OEFMBFICCLL( TFTree.NOJAHMFKDBG mode )
	{
		switch (mode)
		{
		case TFTree.NOJAHMFKDBG.BillboardCylindrical:
		case TFTree.NOJAHMFKDBG.BillboardCylindricalCullNear:
			return true;
		default:
			return false;
		}
	}


	/// <summary>
	/// Destroys obj in a way that suits the editor and play mode. In edit mode Unity requires
	/// DestroyImmediate. In play mode Destroy defers removal until the end of the current frame.
	/// </summary>
	public static  void HJNCAODFMFP( UnityEngine.Object obj )
	{
		bool isPlaying = UnityEngine.Application.isPlaying ;
		// Application.isPlaying is false in the editor outside play mode, which is when the
		// immediate path runs.
		if (!(isPlaying))
		{
			UnityEngine.Object.DestroyImmediate (obj);
		}
		else
		{
			// After this call obj still exists for the rest of the frame, so code that runs next
			// may still see it as non-null.
			UnityEngine.Object.Destroy (obj);
		}
	}

	public static  void BJDHPONGJNG( string message , int first , int second , int third )
	{
	}





	public static  void BNLPINLJOCH( string message , float value )
	{
	}

	/// <summary>
	/// Debug.Log does no formatting, so the text is logged as written, braces included, with
	/// message added at its end.
	/// </summary>
	public static  void APEAEIDKGBH( string message )
	{
		UnityEngine.Debug.Log ("Language '{0}' not recognized. Please, add the language code to GoogleTranslation.cs" + message);
	}

	/// <summary>
	/// Same play-state choice as HJNCAODFMFP; ILAKIBDDCHJ reaches this copy.
	/// </summary>
	public static  void OBLJAALBNLE( UnityEngine.Object obj )
	{
		bool isPlaying = UnityEngine.Application.isPlaying ;
		if (!(isPlaying))
		{
			UnityEngine.Object.DestroyImmediate (obj);
		}
		else
		{
			UnityEngine.Object.Destroy (obj);
		}
	}
	/// <summary>
	/// Both branches return false, so the result is false for any mode.
	/// </summary>
	public static bool LCHBKBFHLLG( TFTree.NOJAHMFKDBG mode )
	{
		switch (mode)
		{
		case (TFTree.NOJAHMFKDBG)8:
		case TFTree.NOJAHMFKDBG.BillboardCylindricalCullNear:
			return false;
			
		default:
			return false;
		}
	}

	public static  void NFCMIINLDJE( string message , int first , int second , int third )
	{
	}

	/// <summary>
	/// Same destroy rule; ABDACJGGKFP and AKADHCHCKNL route Transforms here.
	/// </summary>
	public static  void GIPKHENICAG( UnityEngine.Object obj )
	{
		bool isPlaying = UnityEngine.Application.isPlaying ;
		if (!(isPlaying))
		{
			UnityEngine.Object.DestroyImmediate (obj);
		}
		else
		{
			UnityEngine.Object.Destroy (obj);
		}
	}

	/// <summary>
	/// Same DestroyImmediate-or-Destroy choice, decided by Application.isPlaying.
	/// </summary>
	public static  void FBOMINLNBJF( UnityEngine.Object obj )
	{
		bool isPlaying = UnityEngine.Application.isPlaying ;
		if (!(isPlaying))
		{
			UnityEngine.Object.DestroyImmediate (obj);
		}
		else
		{
			UnityEngine.Object.Destroy (obj);
		}
	}

	/// <summary>
	/// Logs the fixed text followed directly by message.
	/// </summary>
	public static  void CMBMOIDFMNO( string message )
	{
		UnityEngine.Debug.Log ("Test Collapsed Warning" + message);
	}
	/// <summary>
	/// Every branch returns false, whatever the mode.
	/// </summary>
	public static bool ILFLFJNJBMM( TFTree.NOJAHMFKDBG mode )
	{
		switch (mode)
		{
		case TFTree.NOJAHMFKDBG.BillboardCylindrical:
		case TFTree.NOJAHMFKDBG.BillboardCylindricalCullNear:
			return false;
			
		default:
			return false;
		}
	}
	/// <summary>
	/// Same play-state-dependent destroy as the other copies.
	/// </summary>
	public static  void NBPDBKKCMDI( UnityEngine.Object obj )
	{
		bool isPlaying = UnityEngine.Application.isPlaying ;
		if (!(isPlaying))
		{
			UnityEngine.Object.DestroyImmediate (obj);
		}
		else
		{
			UnityEngine.Object.Destroy (obj);
		}
	}
	/// <summary>
	/// Same disc sampling as BNPFIHBIHIP, but the angle ranges up to 1308 radians before Cos and
	/// Sin wrap it.
	/// </summary>
	public static Vector3 IKOPLHHCAMG( Vector3 center , float radius )
	{
		float angle = 1308f*UnityEngine.Random.value;
		float distance = UnityEngine.Mathf.Sqrt(UnityEngine.Random.value);
		float x = (radius * distance * UnityEngine.Mathf.Cos(angle) + center.x);
		float z = (radius * distance * UnityEngine.Mathf.Sin(angle) + center.z);
		return new UnityEngine.Vector3(x, center.y, z);
	}
	/// <summary>
	/// Disc sampling with the angle scaled by 1801; the distance still uses a square root so area
	/// coverage stays even.
	/// </summary>
	public static Vector3 IFDIOLANNLK( Vector3 center , float radius )
	{
		float angle = 1801f*UnityEngine.Random.value;
		float distance = UnityEngine.Mathf.Sqrt(UnityEngine.Random.value);
		float x = (radius * distance * UnityEngine.Mathf.Cos(angle) + center.x);
		float z = (radius * distance * UnityEngine.Mathf.Sin(angle) + center.z);
		return new UnityEngine.Vector3(x, center.y, z);
	}
	/// <summary>
	/// Disc sampling with the angle scaled by 1926, returning a point at center.y.
	/// </summary>
	public static Vector3 HLKNOMGLAFI( Vector3 center , float radius )
	{
		float angle = 1926f*UnityEngine.Random.value;
		float distance = UnityEngine.Mathf.Sqrt(UnityEngine.Random.value);
		float x = (radius * distance * UnityEngine.Mathf.Cos(angle) + center.x);
		float z = (radius * distance * UnityEngine.Mathf.Sin(angle) + center.z);
		return new UnityEngine.Vector3(x, center.y, z);
	}
	/// <summary>
	/// Destroy helper shared by both JDGKOGHDHAG overloads and by BHEHIGOANFE.
	/// </summary>
	public static  void BLHGEIIDDBK( UnityEngine.Object obj )
	{
		bool isPlaying = UnityEngine.Application.isPlaying ;
		if (!(isPlaying))
		{
			UnityEngine.Object.DestroyImmediate (obj);
		}
		else
		{
			UnityEngine.Object.Destroy (obj);
		}
	}




	/// <summary>
	/// Null-guarded destroy of any Unity object through PAGJOIJKOGA. Returns false when obj is null
	/// or already destroyed.
	/// </summary>
	public static bool FGHAAONCGBG( UnityEngine.Object obj )
	{
		bool exists = (obj != null);
		if (exists)
		{
			PAGJOIJKOGA(obj);
		}
		return exists;
	}
	/// <summary>
	/// Returns true when obj is null or destroyed, using Unity's equality; message does not affect
	/// the result.
	/// </summary>
	public static bool BPELOAFIKOK( string message , UnityEngine.Object obj )
	{
		return (obj == null);
	}
	/// <summary>
	/// True for the cast value 8 and for BillboardAtlas; false for the rest.
	/// </summary>
	public static bool GBOFDIJIHDM( TFTree.NOJAHMFKDBG mode )
	{
		switch (mode)
		{
		case (TFTree.NOJAHMFKDBG)8:
		case TFTree.NOJAHMFKDBG.BillboardAtlas:
			return true;
		default:
			return false;
		}
	}




	/// <summary>
	/// Logs the fixed text, which ends in a newline and a quote, followed by message.
	/// </summary>
	public static  void GJKONAKLBKE( string message )
	{
		UnityEngine.Debug.Log ("Error message:\n'" + message);
	}



	/// <summary>
	/// False for MeshCullNear and the cast values 8, 9 and 10. True for everything else, including
	/// values that no named member covers.
	/// </summary>
	public static bool MCLDGOOMDIB( TFTree.NOJAHMFKDBG mode )
	{
		switch (mode)
		{
		case TFTree.NOJAHMFKDBG.MeshCullNear:
		case (TFTree.NOJAHMFKDBG)8:
		case (TFTree.NOJAHMFKDBG)9:
		case (TFTree.NOJAHMFKDBG)10:
			return false;
		default:
			return true;
		}
	}



	/// <summary>
	/// False when the mode's underlying integer is 0 or the mode is BillboardAtlas; true otherwise.
	/// </summary>
	public static bool MDGLAKPOJNE( TFTree.NOJAHMFKDBG mode )
	{
		// The empty then-branch falls through to return true. Only the else branch, reached when
		// either condition fails, returns false.
		if ((int)mode != 0 && mode != TFTree.NOJAHMFKDBG.BillboardAtlas)
		{
		}
		else
		{
			return false;
		}
		return true;
	}
	/// <summary>
	/// Every path returns false, so the listed cases do not change the outcome.
	/// </summary>
	public static bool GGCDDOCMLIB( TFTree.NOJAHMFKDBG mode )
	{
		switch (mode)
		{
		case TFTree.NOJAHMFKDBG.Mesh:
		case TFTree.NOJAHMFKDBG.BillboardAtlasCullNear:
		case TFTree.NOJAHMFKDBG.BillboardCullNear:
		case TFTree.NOJAHMFKDBG.BillboardCylindricalCullNear:
			return false;
		default:
			return false;
		}
	}



	/// <summary>
	/// Same null-or-destroyed test as BPELOAFIKOK.
	/// </summary>
	public static bool IMPFFCKHLPM( string message , UnityEngine.Object obj )
	{
		return (obj == null);
	}



	/// <summary>
	/// Disc sampling with the angle scaled by 630.
	/// </summary>
	public static Vector3 AHALAGMMIHJ( Vector3 center , float radius )
	{
		float angle = 630f*UnityEngine.Random.value;
		float distance = UnityEngine.Mathf.Sqrt(UnityEngine.Random.value);
		float x = (radius * distance * UnityEngine.Mathf.Cos(angle) + center.x);
		float z = (radius * distance * UnityEngine.Mathf.Sin(angle) + center.z);
		return new UnityEngine.Vector3(x, center.y, z);
	}

	public static  void OJJNOAHOHNB( string message , int first , int second , int third )
	{
	}

	public static  void HJNDOOMECBH( string message , float value )
	{
	}


	/// <summary>
	/// Logs the long fixed text with message appended after its last word.
	/// </summary>
	public static  void DOKJHEEJGKB( string message )
	{
		UnityEngine.Debug.Log ("DemoAnimator/Launcher: OnJoinedRoom() called by PUN. Now this client is in a room.\nFrom here on, your game would be running. For reference, all callbacks are listed in enum: PhotonNetworkingMessage" + message);
	}
	/// <summary>
	/// True only for BillboardAtlas and BillboardAtlasCullNear.
	/// </summary>
	public static bool AJGHBAIAGJF( TFTree.NOJAHMFKDBG mode )
	{
		switch (mode)
		{
		case TFTree.NOJAHMFKDBG.BillboardAtlas:
		case TFTree.NOJAHMFKDBG.BillboardAtlasCullNear:
			return true;
		default:
			return false;
		}
	}
	/// <summary>
	/// Disc sampling with the angle scaled by 1082.
	/// </summary>
	public static Vector3 OHHJLNGPHKE( Vector3 center , float radius )
	{
		float angle = 1082f*UnityEngine.Random.value;
		float distance = UnityEngine.Mathf.Sqrt(UnityEngine.Random.value);
		float x = (radius * distance * UnityEngine.Mathf.Cos(angle) + center.x);
		float z = (radius * distance * UnityEngine.Mathf.Sin(angle) + center.z);
		return new UnityEngine.Vector3(x, center.y, z);
	}
	public static  void CODMHDNAHFL(  )
	{
	}
	public static  void NOBBOGOAKON( string message , int first , int second , int third )
	{
	}
	/// <summary>
	/// Returns true for any pair of strings, null included.
	/// </summary>
	public static bool FKHADGGLOEG( string message , string other )
	{
		return true;
	}
	/// <summary>
	/// True for BillboardAtlas and Billboard.
	/// </summary>
	public static bool ONOMACOGHBF( TFTree.NOJAHMFKDBG mode )
	{
		switch (mode)
		{
		case TFTree.NOJAHMFKDBG.BillboardAtlas:
		case TFTree.NOJAHMFKDBG.Billboard:
			return true;
		default:
			return false;
		}
	}
	/// <summary>
	/// Both comparisons test the same value 8, and both paths return true, so the result is always
	/// true.
	/// </summary>
	public static bool IBPIFMMNKFO( TFTree.NOJAHMFKDBG mode )
	{
		if (mode != (TFTree.NOJAHMFKDBG)8 && mode != (TFTree.NOJAHMFKDBG)8)
		{
		}
		else
		{
			return true;
		}
		return true;
	}



	/// <summary>
	/// Disc sampling with the angle scaled by 1095.
	/// </summary>
	public static Vector3 ENKFCJAEAMJ( Vector3 center , float radius )
	{
		float angle = 1095f*UnityEngine.Random.value;
		float distance = UnityEngine.Mathf.Sqrt(UnityEngine.Random.value);
		float x = (radius * distance * UnityEngine.Mathf.Cos(angle) + center.x);
		float z = (radius * distance * UnityEngine.Mathf.Sin(angle) + center.z);
		return new UnityEngine.Vector3(x, center.y, z);
	}
	/// <summary>
	/// Returns false for any arguments.
	/// </summary>
	public static bool LAMNJPICBMM( string message , string other )
	{
		return false;
	}





	public static  void JEENKHAJKBE(  )
	{
	}





	public static  void ELIHPLEBFNP( string message , int first , int second , int third )
	{
	}

	/// <summary>
	/// Same as MMFPJGCIMNP: destroys target's GameObject through PAGJOIJKOGA and reports whether
	/// target existed.
	/// </summary>
	public static bool ACOPOKNAOHK( UnityEngine.Transform target )
	{
		bool exists = (target != null);
		if (exists)
		{
			PAGJOIJKOGA(target.gameObject);
		}
		return exists;
	}
	/// <summary>
	/// Null-or-destroyed test on obj.
	/// </summary>
	public static bool JAILDJFPDIJ( string message , UnityEngine.Object obj )
	{
		return (obj == null);
	}
	public static bool LFKHDOGHKNC( string message , string other )
	{
		return true;
	}
	public static  void IPBMDNIAECP( string message , float value )
	{
	}
	public static  void HLHLJCEIOPN( string message )
	{
		UnityEngine.Debug.Log ("VideoCore" + message);
	}
	public static  void GDIOLJMIIJJ( string message , float value )
	{
	}
	/// <summary>
	/// Returns false on every path.
	/// </summary>
	public static bool OLKODBCMGOH( TFTree.NOJAHMFKDBG mode )
	{
		switch (mode)
		{
		case TFTree.NOJAHMFKDBG.BillboardCullNear:
		case TFTree.NOJAHMFKDBG.Mesh:
			return false;
		default:
			return false;
		}
	}

	/// <summary>
	/// Destroy helper used by NBOBNIOLJLI and AKMOIAOKBLO.
	/// </summary>
	public static  void ADEOCBBGAJF( UnityEngine.Object obj )
	{
		bool isPlaying = UnityEngine.Application.isPlaying ;
		if (!(isPlaying))
		{
			UnityEngine.Object.DestroyImmediate (obj);
		}
		else
		{
			UnityEngine.Object.Destroy (obj);
		}
	}
	public static bool GIMJDALCNPJ( string message , string other )
	{
		return true;
	}


	/// <summary>
	/// Transform overload. A Transform argument binds here rather than to the Object overload, so
	/// its whole GameObject is destroyed, not just the component.
	/// </summary>
	public static bool JDGKOGHDHAG( UnityEngine.Transform target )
	{
		bool exists = (target != null);
		if (exists)
		{
			BLHGEIIDDBK(target.gameObject);
		}
		return exists;
	}
	/// <summary>
	/// Null-guarded destroy through OBLJAALBNLE.
	/// </summary>
	public static bool ILAKIBDDCHJ( UnityEngine.Object obj )
	{
		bool exists = (obj != null);
		if (exists)
		{
			OBLJAALBNLE(obj);
		}
		return exists;
	}
	/// <summary>
	/// The reverse of MDGLAKPOJNE: true for underlying value 0 or BillboardAtlas, false for every
	/// other mode.
	/// </summary>
	public static bool CNOOMAEHHAK( TFTree.NOJAHMFKDBG mode )
	{
		if ((int)mode != 0 && mode != TFTree.NOJAHMFKDBG.BillboardAtlas)
		{
		}
		else
		{
			return true;
		}
		return false;
	}
	/// <summary>
	/// All four CullNear cases and the default return false.
	/// </summary>
	public static bool OFBCJCEDGPL( TFTree.NOJAHMFKDBG mode )
	{
		switch (mode)
		{
		case TFTree.NOJAHMFKDBG.BillboardAtlasCullNear:
		case TFTree.NOJAHMFKDBG.BillboardCullNear:
		case TFTree.NOJAHMFKDBG.BillboardCylindricalCullNear:
		case TFTree.NOJAHMFKDBG.MeshCullNear:
			return false;
		default:
			return false;
		}
	}

	public static  void OFHGBHHNIOH( string message , float value )
	{
	}
	/// <summary>
	/// Returns true on every path.
	/// </summary>
	public static bool OPILNMMNKEB( TFTree.NOJAHMFKDBG mode )
	{
		switch (mode)
		{
		case TFTree.NOJAHMFKDBG.BillboardCullNear:
		case TFTree.NOJAHMFKDBG.BillboardCylindricalCullNear:
		case TFTree.NOJAHMFKDBG.MeshCullNear:
		case (TFTree.NOJAHMFKDBG)8:
			return true;
		default:
			return true;
		}
	}



	public static  void NLMBFNOLMFA( string message , int first , int second , int third )
	{
	}

	public static bool KAEAPEGMBPG( string message , string other )
	{
		return true;
	}
	/// <summary>
	/// Destroy helper that CNMKKDEDBDJ uses for Transforms.
	/// </summary>
	public static  void BDCEBNBBEFI( UnityEngine.Object obj )
	{
		bool isPlaying = UnityEngine.Application.isPlaying ;
		if (!(isPlaying))
		{
			UnityEngine.Object.DestroyImmediate (obj);
		}
		else
		{
			UnityEngine.Object.Destroy (obj);
		}
	}

	/// <summary>
	/// Every member is static, so an instance carries no data.
	/// </summary>
	public  JKFOMNNKOOA(  ){}
	public static  void KIGGDJHMBHI( UnityEngine.Object obj )
	{
		bool isPlaying = UnityEngine.Application.isPlaying ;
		if (!(isPlaying))
		{
			UnityEngine.Object.DestroyImmediate (obj);
		}
		else
		{
			UnityEngine.Object.Destroy (obj);
		}
	}
	/// <summary>
	/// False for all inputs.
	/// </summary>
	public static bool FDCHOKMEEDG( TFTree.NOJAHMFKDBG mode )
	{
		switch (mode)
		{
		case TFTree.NOJAHMFKDBG.BillboardCylindricalCullNear:
		case TFTree.NOJAHMFKDBG.MeshCullNear:
		case (TFTree.NOJAHMFKDBG)8:
		case (TFTree.NOJAHMFKDBG)9:
			return false;
		default:
			return false;
		}
	}
	/// <summary>
	/// Subtracting 0 leaves the integer unchanged. Cases 0 to 3 and the default all return false.
	/// </summary>
	public static bool BHADIMCKOFE( TFTree.NOJAHMFKDBG mode )
	{
		switch ((int)mode - 0)
		{
		case 0:
		case 1:
		case 2:
		case 3:
			return false;
		default:
			return false;
		}
	}
	public static bool AMHCJACMOOP( string message , UnityEngine.Object obj )
	{
		return (obj == null);
	}
	/// <summary>
	/// Destroys target's GameObject through BDCEBNBBEFI when target is non-null.
	/// </summary>
	public static bool CNMKKDEDBDJ( UnityEngine.Transform target )
	{
		bool exists = (target != null);
		if (exists)
		{
			BDCEBNBBEFI(target.gameObject);
		}
		return exists;
	}
	public static  void GIHKMKIICMM( UnityEngine.Object obj )
	{
		bool isPlaying = UnityEngine.Application.isPlaying ;
		if (!(isPlaying))
		{
			UnityEngine.Object.DestroyImmediate (obj);
		}
		else
		{
			UnityEngine.Object.Destroy (obj);
		}
	}


	/// <summary>
	/// Logs the fixed text with message appended.
	/// </summary>
	public static  void HMJEPMJOIJD( string message )
	{
		UnityEngine.Debug.Log ("SGX543MP2" + message);
	}


	public static  void GIKNLPEHMOI(  )
	{
	}
	public static  void AILEMBLALAA( string message , int first , int second , int third )
	{
	}
	/// <summary>
	/// Destroy helper reached from KNOKDFHFLJH.
	/// </summary>
	public static  void FALLMFFFJAL( UnityEngine.Object obj )
	{
		bool isPlaying = UnityEngine.Application.isPlaying ;
		if (!(isPlaying))
		{
			UnityEngine.Object.DestroyImmediate (obj);
		}
		else
		{
			UnityEngine.Object.Destroy (obj);
		}
	}

	/// <summary>
	/// Transform wrapper over GIPKHENICAG that returns whether target was non-null.
	/// </summary>
	public static bool ABDACJGGKFP( UnityEngine.Transform target )
	{
		bool exists = (target != null);
		if (exists)
		{
			GIPKHENICAG(target.gameObject);
		}
		return exists;
	}
	/// <summary>
	/// Both branches return true, so mode does not affect the result.
	/// </summary>
	public static bool PAIPJGLEECH( TFTree.NOJAHMFKDBG mode )
	{
		if ((int)mode != 0 && mode != TFTree.NOJAHMFKDBG.BillboardAtlas)
		{
		}
		else
		{
			return true;
		}
		return true;
	}
	public static bool OAPECDFEACK( string message , UnityEngine.Object obj )
	{
		return (obj == null);
	}
	public static  void JJAGCLFKDLL(  )
	{
	}
	public static  void HELJMHLFIJL( string message , int first , int second , int third )
	{
	}
	/// <summary>
	/// Same behaviour as MMFPJGCIMNP and ACOPOKNAOHK.
	/// </summary>
	public static bool LAGOIIOLAJK( UnityEngine.Transform target )
	{
		bool exists = (target != null);
		if (exists)
		{
			PAGJOIJKOGA(target.gameObject);
		}
		return exists;
	}
	public static bool KNOKDFHFLJH( UnityEngine.Object obj )
	{
		bool exists = (obj != null);
		if (exists)
		{
			FALLMFFFJAL(obj);
		}
		return exists;
	}
	/// <summary>
	/// False for BillboardAtlas and MeshCullNear; true for every other value.
	/// </summary>
	public static bool FDFODFMEDFL( TFTree.NOJAHMFKDBG mode )
	{
		switch (mode)
		{
		case TFTree.NOJAHMFKDBG.BillboardAtlas:
		case TFTree.NOJAHMFKDBG.MeshCullNear:
			return false;
		default:
			return true;
		}
	}
	public static bool AAGLHJIPDMH( string message , UnityEngine.Object obj )
	{
		return (obj == null);
	}
	/// <summary>
	/// Disc sampling with the angle scaled by 653.
	/// </summary>
	public static Vector3 GKKHGPGFBCJ( Vector3 center , float radius )
	{
		float angle = 653f*UnityEngine.Random.value;
		float distance = UnityEngine.Mathf.Sqrt(UnityEngine.Random.value);
		float x = (radius * distance * UnityEngine.Mathf.Cos(angle) + center.x);
		float z = (radius * distance * UnityEngine.Mathf.Sin(angle) + center.z);
		return new UnityEngine.Vector3(x, center.y, z);
	}
	/// <summary>
	/// Returns false for every mode.
	/// </summary>
	public static bool COCEKIIGFED( TFTree.NOJAHMFKDBG mode )
	{
		switch (mode)
		{
		case TFTree.NOJAHMFKDBG.MeshCullNear:
		case (TFTree.NOJAHMFKDBG)8:
		case (TFTree.NOJAHMFKDBG)9:
		case (TFTree.NOJAHMFKDBG)10:
			return false;
		default:
			return false;
		}
	}
	public static  void JKGBJHHBKBA( UnityEngine.Object obj )
	{
		bool isPlaying = UnityEngine.Application.isPlaying ;
		if (!(isPlaying))
		{
			UnityEngine.Object.DestroyImmediate (obj);
		}
		else
		{
			UnityEngine.Object.Destroy (obj);
		}
	}
	/// <summary>
	/// Destroy helper behind MMFPJGCIMNP, FGHAAONCGBG, ACOPOKNAOHK and LAGOIIOLAJK, so a change
	/// here affects all four.
	/// </summary>
	public static  void PAGJOIJKOGA( UnityEngine.Object obj )
	{
		bool isPlaying = UnityEngine.Application.isPlaying ;
		if (!(isPlaying))
		{
			UnityEngine.Object.DestroyImmediate (obj);
		}
		else
		{
			UnityEngine.Object.Destroy (obj);
		}
	}







	public static bool NMJCIKHHPOP( string message , string other )
	{
		return true;
	}
	public static  void FBHPHGIBJHI( string message , int first , int second , int third )
	{
	}

	public static  void CGMACCEPJGP( string message )
	{
		UnityEngine.Debug.Log ("es-NI" + message);
	}




	public static  void ONFFCDMJOFD(  )
	{
	}

	/// <summary>
	/// True for Billboard and Mesh.
	/// </summary>
	public static bool NAEBIFHGLCC( TFTree.NOJAHMFKDBG mode )
	{
		switch (mode)
		{
		case TFTree.NOJAHMFKDBG.Billboard:
		case TFTree.NOJAHMFKDBG.Mesh:
			return true;
		default:
			return false;
		}
	}

	public static bool EIBMFKBKBEL( string message , string other )
	{
		return false;
	}
	/// <summary>
	/// True for Mesh and MeshCullNear.
	/// </summary>
	public static bool LCBPJELIOBE( TFTree.NOJAHMFKDBG mode )
	{
		switch (mode)
		{
		case TFTree.NOJAHMFKDBG.Mesh:
		case TFTree.NOJAHMFKDBG.MeshCullNear:
			return true;
		default:
			return false;
		}
	}
	/// <summary>
	/// Object overload: destroys exactly obj, which may be a single component, and returns whether
	/// it existed.
	/// </summary>
	public static bool JDGKOGHDHAG( UnityEngine.Object obj )
	{
		bool exists = (obj != null);
		if (exists)
		{
			BLHGEIIDDBK(obj);
		}
		return exists;
	}
	/// <summary>
	/// Transform wrapper over GIPKHENICAG, matching ABDACJGGKFP.
	/// </summary>
	public static bool AKADHCHCKNL( UnityEngine.Transform target )
	{
		bool exists = (target != null);
		if (exists)
		{
			GIPKHENICAG(target.gameObject);
		}
		return exists;
	}
	/// <summary>
	/// True for every mode.
	/// </summary>
	public static bool PHBFICMNELH( TFTree.NOJAHMFKDBG mode )
	{
		switch (mode)
		{
		case TFTree.NOJAHMFKDBG.BillboardAtlas:
		case (TFTree.NOJAHMFKDBG)8:
			return true;
		default:
			return true;
		}
	}
	/// <summary>
	/// Destroys target's GameObject through ADEOCBBGAJF.
	/// </summary>
	public static bool NBOBNIOLJLI( UnityEngine.Transform target )
	{
		bool exists = (target != null);
		if (exists)
		{
			ADEOCBBGAJF(target.gameObject);
		}
		return exists;
	}
	public static  void EMLAEKHEFCH(  )
	{
	}
	public static  void FKMBPGCJIKL( string message )
	{
		UnityEngine.Debug.Log ("AutoRotate Weapon" + message);
	}
	/// <summary>
	/// Disc sampling with the angle scaled by 1480.
	/// </summary>
	public static Vector3 DCOOHECBGJF( Vector3 center , float radius )
	{
		float angle = 1480f*UnityEngine.Random.value;
		float distance = UnityEngine.Mathf.Sqrt(UnityEngine.Random.value);
		float x = (radius * distance * UnityEngine.Mathf.Cos(angle) + center.x);
		float z = (radius * distance * UnityEngine.Mathf.Sin(angle) + center.z);
		return new UnityEngine.Vector3(x, center.y, z);
	}
	/// <summary>
	/// False for BillboardAtlas and Mesh; true otherwise.
	/// </summary>
	public static bool NOPFCBCFIGD( TFTree.NOJAHMFKDBG mode )
	{
		switch (mode)
		{
		case TFTree.NOJAHMFKDBG.BillboardAtlas:
		case TFTree.NOJAHMFKDBG.Mesh:
			return false;
		default:
			return true;
		}
	}
	public static bool CJENEPDLPIC( string message , string other )
	{
		return false;
	}
	/// <summary>
	/// True for the four CullNear-named members and false for all other values.
	/// </summary>
	public static bool FBGFEOIHJNF( TFTree.NOJAHMFKDBG mode )
	{
		switch (mode)
		{
		case TFTree.NOJAHMFKDBG.BillboardAtlasCullNear:
		case TFTree.NOJAHMFKDBG.BillboardCullNear:
		case TFTree.NOJAHMFKDBG.BillboardCylindricalCullNear:
		case TFTree.NOJAHMFKDBG.MeshCullNear:
			return true;
		default:
			return false;
		}
	}
	/// <summary>
	/// Disc sampling with the angle scaled by 1925.
	/// </summary>
	public static Vector3 GKODOPHINHJ( Vector3 center , float radius )
	{
		float angle = 1925f*UnityEngine.Random.value;
		float distance = UnityEngine.Mathf.Sqrt(UnityEngine.Random.value);
		float x = (radius * distance * UnityEngine.Mathf.Cos(angle) + center.x);
		float z = (radius * distance * UnityEngine.Mathf.Sin(angle) + center.z);
		return new UnityEngine.Vector3(x, center.y, z);
	}
	/// <summary>
	/// False for BillboardCylindricalCullNear and BillboardAtlas; true otherwise.
	/// </summary>
	public static bool CADDHKIBAKJ( TFTree.NOJAHMFKDBG mode )
	{
		switch (mode)
		{
		case TFTree.NOJAHMFKDBG.BillboardCylindricalCullNear:
		case TFTree.NOJAHMFKDBG.BillboardAtlas:
			return false;
		default:
			return true;
		}
	}
	/// <summary>
	/// Always true.
	/// </summary>
	public static bool HJGBHLBDIEC( TFTree.NOJAHMFKDBG mode )
	{
		switch (mode)
		{
		case TFTree.NOJAHMFKDBG.Mesh:
		case TFTree.NOJAHMFKDBG.BillboardAtlasCullNear:
		case TFTree.NOJAHMFKDBG.BillboardCullNear:
		case TFTree.NOJAHMFKDBG.BillboardCylindricalCullNear:
			return true;
		default:
			return true;
		}
	}
	public static bool PBCAIJCMLLE( string message , UnityEngine.Object obj )
	{
		return (obj == null);
	}
	/// <summary>
	/// False for BillboardAtlasCullNear and Billboard; true otherwise.
	/// </summary>
	public static bool APHALPCMEHI( TFTree.NOJAHMFKDBG mode )
	{
		switch (mode)
		{
		case TFTree.NOJAHMFKDBG.BillboardAtlasCullNear:
		case TFTree.NOJAHMFKDBG.Billboard:
			return false;
		default:
			return true;
		}
	}
	public static  void DFJFJOHKDFF( string message , int first , int second , int third )
	{
	}
	public static  void OFDEIFPLFIN(  )
	{
	}
	/// <summary>
	/// Disc sampling with the angle scaled by 1674.
	/// </summary>
	public static Vector3 FDIAALLODNC( Vector3 center , float radius )
	{
		float angle = 1674f*UnityEngine.Random.value;
		float distance = UnityEngine.Mathf.Sqrt(UnityEngine.Random.value);
		float x = (radius * distance * UnityEngine.Mathf.Cos(angle) + center.x);
		float z = (radius * distance * UnityEngine.Mathf.Sin(angle) + center.z);
		return new UnityEngine.Vector3(x, center.y, z);
	}
	/// <summary>
	/// Null-guarded destroy of obj through ADEOCBBGAJF.
	/// </summary>
	public static bool AKMOIAOKBLO( UnityEngine.Object obj )
	{
		bool exists = (obj != null);
		if (exists)
		{
			ADEOCBBGAJF(obj);
		}
		return exists;
	}

	public static  void GDIOLJMIIJJ( string message , int first , int second , int third )
	{
	}



	/// <summary>
	/// Disc sampling with the angle scaled by 1960.
	/// </summary>
	public static Vector3 PCFMCFLAHGD( Vector3 center , float radius )
	{
		float angle = 1960f*UnityEngine.Random.value;
		float distance = UnityEngine.Mathf.Sqrt(UnityEngine.Random.value);
		float x = (radius * distance * UnityEngine.Mathf.Cos(angle) + center.x);
		float z = (radius * distance * UnityEngine.Mathf.Sin(angle) + center.z);
		return new UnityEngine.Vector3(x, center.y, z);
	}

	public static  void MOBAIMKNIDP( string message , int first , int second , int third )
	{
	}
	/// <summary>
	/// The angle spans one full turn, 0 to 2π. Example: center (1,5,2), radius 4, with both draws
	/// at 0.25. The angle is π/2 and the distance is 0.5, so x is about 1, z is 4*0.5*1+2=4, and
	/// the point is about (1,5,4).
	/// </summary>
	public static Vector3 LGMNEHMDBID( Vector3 center , float radius )
	{
		float angle = 6.28318548f*UnityEngine.Random.value;
		float distance = UnityEngine.Mathf.Sqrt(UnityEngine.Random.value);
		float x = (radius * distance * UnityEngine.Mathf.Cos(angle) + center.x);
		float z = (radius * distance * UnityEngine.Mathf.Sin(angle) + center.z);
		return new UnityEngine.Vector3(x, center.y, z);
	}
	/// <summary>
	/// Destroys target's GameObject through BLHGEIIDDBK.
	/// </summary>
	public static bool BHEHIGOANFE( UnityEngine.Transform target )
	{
		bool exists = (target != null);
		if (exists)
		{
			BLHGEIIDDBK(target.gameObject);
		}
		return exists;
	}
	public static bool DEGBIMOEIJG( string message , string other )
	{
		return true;
	}
	/// <summary>
	/// Logs the fixed prefix and message.
	/// </summary>
	public static  void ELPMDDEOGHO( string message )
	{
		UnityEngine.Debug.Log ("GetGameList failed: " + message);
	}
	public static  void MPIIOOHONCA( string message , float value )
	{
	}
	public static  void PDCIMEBFPGA(  )
	{
	}



	/// <summary>
	/// Logs message after a short fixed prefix.
	/// </summary>
	public static  void IMHBNAKBCHM( string message )
	{
		UnityEngine.Debug.Log ("TF: " + message);
	}

	public static bool LMNNMHMOPKK( string message , UnityEngine.Object obj )
	{
		return (obj == null);
	}
	/// <summary>
	/// False for Billboard and BillboardCullNear; true for the rest.
	/// </summary>
	public static bool IAJBJNOCGLA( TFTree.NOJAHMFKDBG mode )
	{
		switch (mode)
		{
		case TFTree.NOJAHMFKDBG.Billboard:
		case TFTree.NOJAHMFKDBG.BillboardCullNear:
			return false;
		default:
			return true;
		}
	}
	/// <summary>
	/// True only for BillboardAtlasCullNear and BillboardCullNear.
	/// </summary>
	public static bool FEINKMIDDNG( TFTree.NOJAHMFKDBG mode )
	{
		switch (mode)
		{
		case TFTree.NOJAHMFKDBG.BillboardAtlasCullNear:
		case TFTree.NOJAHMFKDBG.BillboardCullNear:
			return true;
		default:
			return false;
		}
	}
	/// <summary>
	/// Same destroy rule, chosen by play state.
	/// </summary>
	public static  void KEIGPOPDOBN( UnityEngine.Object obj )
	{
		bool isPlaying = UnityEngine.Application.isPlaying ;
		if (!(isPlaying))
		{
			UnityEngine.Object.DestroyImmediate (obj);
		}
		else
		{
			UnityEngine.Object.Destroy (obj);
		}
	}

	/// <summary>
	/// The complement of HJGBHLBDIEC's listed set: false for Mesh and the three billboard CullNear
	/// members, true otherwise.
	/// </summary>
	public static bool BEFAGHIAGDD( TFTree.NOJAHMFKDBG mode )
	{
		switch (mode)
		{
		case TFTree.NOJAHMFKDBG.Mesh:
		case TFTree.NOJAHMFKDBG.BillboardAtlasCullNear:
		case TFTree.NOJAHMFKDBG.BillboardCullNear:
		case TFTree.NOJAHMFKDBG.BillboardCylindricalCullNear:
			return false;
		default:
			return true;
		}
	}
	public static bool CIHKCFPPAGK( string message , string other )
	{
		return true;
	}
	/// <summary>
	/// Both comparisons test BillboardCullNear, and every path returns false.
	/// </summary>
	public static bool OAGMLNLIGFH( TFTree.NOJAHMFKDBG mode )
	{
		if (mode != TFTree.NOJAHMFKDBG.BillboardCullNear && mode != TFTree.NOJAHMFKDBG.BillboardCullNear)
		{
		}
		else
		{
			return false;
		}
		return false;
	}

	public static  void BOMIPOKGGLG( string message , int first , int second , int third )
	{
	}

	/// <summary>
	/// Logs the fixed two-line text with message appended.
	/// </summary>
	public static  void FCMDCKHIKJO( string message )
	{
		UnityEngine.Debug.Log ("is your color\nyou are the Master Client" + message);
	}



}
