/*
 * Keeps an integer score per player under the "score" key: SetScore and AddScore pass a one-entry
 * Hashtable to ACDFDKCIMIN, and GetScore reads the value back from FMDPLKOEGJA.
 */
using ExitGames.Client.Photon;
using UnityEngine;

public class PunPlayerScores : MonoBehaviour
{
    public const string PlayerScoreProp = "score";
}

public static class ScoreExtensions
{
    public static void SetScore(this PhotonPlayer player, int newScore)
    {
        Hashtable score = new Hashtable();
        score[PunPlayerScores.PlayerScoreProp] = newScore;
        player.ACDFDKCIMIN(score, null, false);
    }
    
    public static void AddScore(this PhotonPlayer player, int scoreToAddToCurrent)
    {
        // Reads the current score first, so a player with no entry starts from 0; adding 5 then
        // sends 5.
        int current = player.GetScore();
        current += scoreToAddToCurrent;

        Hashtable score = new Hashtable();
        score[PunPlayerScores.PlayerScoreProp] = current;

        player.ACDFDKCIMIN(score, null, false);
    }


    public static int GetScore(this PhotonPlayer player)
    {
        object score;
        if (player.FMDPLKOEGJA.TryGetValue(PunPlayerScores.PlayerScoreProp, out score))
        {
            // Unboxing throws if the stored value is not an int.
            return (int) score;
        }

        return 0;
    }
}
