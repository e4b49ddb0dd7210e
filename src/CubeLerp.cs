/*
 * Moves this object's local position smoothly toward the last position taken from a stream, and
 * sets its local rotation straight from that same stream. The stream handlers store the target in
 * latestCorrectPos, save the current local position in onUpdatePos as the start point, and set
 * fraction. The per-frame methods then raise fraction by deltaTime times a rate and place the
 * object with Vector3.Lerp between the two points. Lerp clamps t to 0..1, so a handler that seeds
 * fraction with a large value makes the next step snap onto the target. The reset methods set both
 * points to the current world position, which stops movement until the next read.
 */
using UnityEngine;

/// <summary>
/// Unity adds a PhotonView when this component is added, and blocks removing that PhotonView while
/// this component remains on the GameObject.
/// </summary>
[RequireComponent(typeof(PhotonView))]
public class CubeLerp : Photon.MonoBehaviour, KMEMOGNPODB
{

    /// <summary>
    /// Lerp end point, meaning the position from the latest stream read, in local space when a
    /// stream handler sets it.
    /// </summary>
    Vector3 latestCorrectPos;
    /// <summary>
    /// Lerp start point, meaning the local position the object had when the latest read arrived, so
    /// each new target is approached from where the object is now rather than from the previous
    /// target.
    /// </summary>
    Vector3 onUpdatePos;
    /// <summary>
    /// Interpolation parameter since the latest read. It is never clamped here and keeps growing,
    /// but Vector3.Lerp clamps it to 0..1, so any value of 1 or more holds the object on
    /// latestCorrectPos.
    /// </summary>
    float fraction;

    // Use this for initialization
    public void Start()
    {
        // Start runs once before the first Update. With both end points equal, Lerp returns that
        // point for any fraction, so there is nothing to move toward until a read supplies a
        // target. These are world coordinates while Update writes localPosition, and the two agree
        // only when the parent space matches world space.
        latestCorrectPos = transform.position;
        onUpdatePos = transform.position;
    }



    // Update is called once per frame
    public void Update()
    {
        // Update runs once per frame. When GMKDIEEJJKP.MDEONCFKLLC is true the whole frame is
        // skipped, so fraction does not advance and the position stays as it is.
        if (GMKDIEEJJKP.MDEONCFKLLC)
        {
            return;
        }

        // A rate of 9 per second at 60 frames per second (deltaTime about 0.0167) adds about 0.15
        // per frame, so fraction reaches 1 roughly seven frames, about 0.11 seconds, after a read
        // resets it to 0.
        fraction = fraction + Time.deltaTime * 9;

        // Example: onUpdatePos (0,0,0), latestCorrectPos (9,0,0) and fraction 0.5 give (4.5,0,0).
        // Once fraction passes 1 the result stays at (9,0,0).
        transform.localPosition = Vector3.Lerp(onUpdatePos, latestCorrectPos, fraction);
    }
    public void BBFKFGNEBEG()
    {
        // This steps the same way as Update, but the guard is LEHPIOPNIHL().MDEONCFKLLC instead of
        // the static check.
        if (LEHPIOPNIHL().MDEONCFKLLC)
        {
            return;
        }

        // At 346 per second, one 60 fps frame adds about 5.8, so fraction passes 1 on the first
        // step and the object lands on latestCorrectPos at once.
        fraction = fraction + Time.deltaTime * 346f;

        transform.localPosition = Vector3.Lerp(onUpdatePos, latestCorrectPos, fraction);
    }
    public void PGOOMLOHGAF()
    {
        // This is the same reset as Start: both end points become the current world position,
        // which freezes the interpolation there until the next read.
        latestCorrectPos = transform.position;
        onUpdatePos = transform.position;
    }

    public void NHACBLCPKKE()
    {
        latestCorrectPos = transform.position;
        onUpdatePos = transform.position;
    }

    public void BOBENHEGAAA()
    {
        latestCorrectPos = transform.position;
        onUpdatePos = transform.position;
    }

    public void AFFELHHKFLH(AFIAOABIKGL stream, DDHLHOJHKHE info)
    {
        // stream.PHKNDNGKAPN() picks the branch. The first branch hands the current local pose to
        // the stream by ref and ignores whatever the calls leave in pos and rot.
        if (stream.PHKNDNGKAPN())
        {
            Vector3 pos = transform.localPosition;
            Quaternion rot = transform.localRotation;
            stream.BEHHHIGOIGK(ref pos);
            stream.IIKAHNGHMDI(ref rot);
        }
        else
        {
            // These are defaults that the stream calls may overwrite; whatever pos and rot hold
            // after the two calls is what gets applied.
            Vector3 pos = Vector3.zero;
            Quaternion rot = Quaternion.identity;
            stream.APFOIOBEOPL(ref pos);
            stream.EBOOMPAJDGJ(ref rot);

            latestCorrectPos = pos;
            onUpdatePos = transform.localPosition;
            // Lerp clamps any fraction of 1 or more, so 1566 places the object directly on the
            // received position at the next step instead of easing toward it.
            fraction = 1566f;

            // Rotation is assigned at once and never interpolated; only position goes through the
            // Lerp.
            transform.localRotation = rot;

        }
    }

    public void KLGJNAJEGML()
    {
        if (LEHPIOPNIHL().MDEONCFKLLC)
        {
            return;
        }

        // At 213 per second, one 60 fps frame adds about 3.6, well past 1 on the first step.
        fraction = fraction + Time.deltaTime * 213f;

        transform.localPosition = Vector3.Lerp(onUpdatePos, latestCorrectPos, fraction);
    }


    public void DKGKCJBDFPG()
    {
        latestCorrectPos = transform.position;
        onUpdatePos = transform.position;
    }

    public void BCEFLJPABNI()
    {
        latestCorrectPos = transform.position;
        onUpdatePos = transform.position;
    }

    public void CFDDLLIDHGM()
    {
        latestCorrectPos = transform.position;
        onUpdatePos = transform.position;
    }

    public void EOFCCKCKOOA(AFIAOABIKGL stream, DDHLHOJHKHE info)
    {
        // The layout matches AFFELHHKFLH, but stream.KLKABPAOMIH() picks the branch and fraction
        // is seeded with 1010, again beyond Lerp's clamp.
        if (stream.KLKABPAOMIH())
        {
            Vector3 pos = transform.localPosition;
            Quaternion rot = transform.localRotation;
            stream.BEHHHIGOIGK(ref pos);
            stream.IIKAHNGHMDI(ref rot);
        }
        else
        {
            Vector3 pos = Vector3.zero;
            Quaternion rot = Quaternion.identity;
            stream.OFGPLDFHBKD(ref pos);
            stream.IIKAHNGHMDI(ref rot);

            latestCorrectPos = pos;
            onUpdatePos = transform.localPosition;
            fraction = 1010f;

            transform.localRotation = rot;
        }
    }

    public void DMLBNPNHBHL()
    {
        if (MHKMOPFJLHG().MDEONCFKLLC)
        {
            return;
        }

        // At 1450 per second, even a 1 ms frame adds 1.45, so this stepper never produces an
        // in-between position.
        fraction = fraction + Time.deltaTime * 1450f;

        transform.localPosition = Vector3.Lerp(onUpdatePos, latestCorrectPos, fraction);
    }
    public void PFODLGOIMBG()
    {
        if (BGGGNNBFMJG().MDEONCFKLLC)
        {
            return;
        }

        fraction = fraction + Time.deltaTime * 415f;

        transform.localPosition = Vector3.Lerp(onUpdatePos, latestCorrectPos, fraction);
    }
    public void ECMGLNIOFML()
    {
        latestCorrectPos = transform.position;
        onUpdatePos = transform.position;
    }

    public void HJEJFMAAPMJ()
    {
        latestCorrectPos = transform.position;
        onUpdatePos = transform.position;
    }

    public void NOBHNKPNLMB(AFIAOABIKGL stream, DDHLHOJHKHE info)
    {
        // The MANDOEJCHMO property picks the branch, as in OnPhotonSerializeView, but the seed of
        // 1293 makes the received position take effect at the next step.
        if (stream.MANDOEJCHMO)
        {
            Vector3 pos = transform.localPosition;
            Quaternion rot = transform.localRotation;
            stream.BEHHHIGOIGK(ref pos);
            stream.IIKAHNGHMDI(ref rot);
        }
        else
        {
            Vector3 pos = Vector3.zero;
            Quaternion rot = Quaternion.identity;
            stream.NJFBJAHBAFD(ref pos);
            stream.EBOOMPAJDGJ(ref rot);

            latestCorrectPos = pos;
            onUpdatePos = transform.localPosition;
            fraction = 1293f;

            transform.localRotation = rot;
        }
    }

    /// <summary>
    /// This is the only stream handler here that resets fraction to 0, and so the only one that
    /// gives a gradual approach. Every call goes through AGNJJMKJGDJ, position first and then
    /// rotation in both branches, and that order must stay the same in both.
    /// </summary>
    public void OnPhotonSerializeView(AFIAOABIKGL stream, DDHLHOJHKHE info)
    {
        if (stream.MANDOEJCHMO)
        {
            Vector3 pos = transform.localPosition;
            Quaternion rot = transform.localRotation;
            stream.AGNJJMKJGDJ(ref pos);
            stream.AGNJJMKJGDJ(ref rot);

        }
        else
        {
            Vector3 pos = Vector3.zero;
            Quaternion rot = Quaternion.identity;
            stream.AGNJJMKJGDJ(ref pos);

            stream.AGNJJMKJGDJ(ref rot);

            latestCorrectPos = pos;

            // Taking the current local position rather than the old target means a read that
            // arrives mid-move carries on from where the object is, with no jump back.
            onUpdatePos = transform.localPosition;
            // Restarting at 0 makes later frames ease from onUpdatePos to the new target, which
            // takes about 0.11 seconds at Update's rate of 9. A read that arrives sooner restarts
            // the ease from the object's position at that moment.
            fraction = 0;

            transform.localRotation = rot;
        }
    }
    public void PDOOEDAGCFL(AFIAOABIKGL stream, DDHLHOJHKHE info)
    {
        // Same as the other handlers, with a seed of 91. That is still far above 1, so the
        // received position is applied at the next step.
        if (stream.KLKABPAOMIH())
        {
            Vector3 pos = transform.localPosition;
            Quaternion rot = transform.localRotation;
            stream.JKJMIEJAPCL(ref pos);
            stream.EBOOMPAJDGJ(ref rot);
        }
        else
        {
            Vector3 pos = Vector3.zero;
            Quaternion rot = Quaternion.identity;
            stream.AGNJJMKJGDJ(ref pos);
            stream.IIKAHNGHMDI(ref rot);

            latestCorrectPos = pos;
            onUpdatePos = transform.localPosition;
            fraction = 91f;

            transform.localRotation = rot;
        }
    }

    public void EOKNKKLAKCL()
    {
        if (NAHCBINNLNO().MDEONCFKLLC)
        {
            return;
        }

        // At 714 per second, fraction passes 1 within any frame longer than about 1.4 ms.
        fraction = fraction + Time.deltaTime * 714f;

        transform.localPosition = Vector3.Lerp(onUpdatePos, latestCorrectPos, fraction);
    }
    public void AOIGNKCKGBL()
    {
        if (BKMOCCBFOEN().MDEONCFKLLC)
        {
            return;
        }

        fraction = fraction + Time.deltaTime * 1959f;

        transform.localPosition = Vector3.Lerp(onUpdatePos, latestCorrectPos, fraction);
    }

    public void JOGBCGMCBGH(AFIAOABIKGL stream, DDHLHOJHKHE info)
    {
        // Position and rotation pass through different stream methods in each branch here, and the
        // seed of 1417 again gives an immediate snap.
        if (stream.MANDOEJCHMO)
        {

            Vector3 pos = transform.localPosition;
            Quaternion rot = transform.localRotation;
            stream.OFGPLDFHBKD(ref pos);
            stream.EBOOMPAJDGJ(ref rot);
        }
        else
        {
            Vector3 pos = Vector3.zero;
            Quaternion rot = Quaternion.identity;
            stream.JKJMIEJAPCL(ref pos);
            stream.AGNJJMKJGDJ(ref rot);

            latestCorrectPos = pos;
            onUpdatePos = transform.localPosition;
            fraction = 1417f;

            transform.localRotation = rot;
        }
    }
    public void MDOPPIOCAKL()
    {
        if (FICKHBMBPCN().MDEONCFKLLC)
        {
            return;
        }

        // At 1989 per second, fraction passes 1 within any frame longer than about 0.5 ms.
        fraction = fraction + Time.deltaTime * 1989f;

        transform.localPosition = Vector3.Lerp(onUpdatePos, latestCorrectPos, fraction);
    }


    public void IMKIOPAAKGM()
    {
        // This resets both points to the world position, the same as Start.
        latestCorrectPos = transform.position;
        onUpdatePos = transform.position;
    }

    public void HIFKGHIDCLH()
    {
        latestCorrectPos = transform.position;
        onUpdatePos = transform.position;
    }

    public void CJNAKJMMEJK()
    {
        if (CJFLOMCBOKI().MDEONCFKLLC)
        {
            return;
        }

        // At 839 per second, one 60 fps frame adds about 14, so the first step lands on the
        // target.
        fraction = fraction + Time.deltaTime * 839f;

        transform.localPosition = Vector3.Lerp(onUpdatePos, latestCorrectPos, fraction);
    }


    public void LAACJEJNKPA()
    {
        latestCorrectPos = transform.position;
        onUpdatePos = transform.position;
    }

    public void JPIGOMHOIOO()
    {
        if (IONONLBLIMO().MDEONCFKLLC)
        {
            return;
        }

        // At 552 per second, one 60 fps frame adds about 9.2.
        fraction = fraction + Time.deltaTime * 552f;

        transform.localPosition = Vector3.Lerp(onUpdatePos, latestCorrectPos, fraction);
    }

    public void EOLPFHNPPCO()
    {
        if (FHHHJPKLLOK().MDEONCFKLLC)
        {
            return;
        }

        // At 624 per second, one 60 fps frame adds about 10.4.
        fraction = fraction + Time.deltaTime * 624f;

        transform.localPosition = Vector3.Lerp(onUpdatePos, latestCorrectPos, fraction);
    }

    public void OJGFNMHDABP(AFIAOABIKGL stream, DDHLHOJHKHE info)
    {
        // Seeded with 1495, this handler snaps the same way as JOGBCGMCBGH.
        if (stream.MANDOEJCHMO)
        {

            Vector3 pos = transform.localPosition;
            Quaternion rot = transform.localRotation;
            stream.BEHHHIGOIGK(ref pos);
            stream.EBOOMPAJDGJ(ref rot);
        }
        else
        {
            Vector3 pos = Vector3.zero;
            Quaternion rot = Quaternion.identity;
            stream.OFGPLDFHBKD(ref pos);
            stream.IIKAHNGHMDI(ref rot);

            latestCorrectPos = pos;
            onUpdatePos = transform.localPosition;
            fraction = 1495f;

            transform.localRotation = rot;
        }
    }

    public void JIKLOALFGPG()
    {
        if (KPLPIEGPNBJ().MDEONCFKLLC)
        {
            return;
        }

        // At 1046 per second, fraction is past 1 after the first frame.
        fraction = fraction + Time.deltaTime * 1046f;

        transform.localPosition = Vector3.Lerp(onUpdatePos, latestCorrectPos, fraction);
    }

    public void AIFAAEPGNEB()
    {
        latestCorrectPos = transform.position;
        onUpdatePos = transform.position;
    }

    public void HAMHGAPGKHD()
    {
        latestCorrectPos = transform.position;
        onUpdatePos = transform.position;
    }

    public void KPPEDPOMEBM(AFIAOABIKGL stream, DDHLHOJHKHE info)
    {
        // Position passes through NJFBJAHBAFD in both branches here; the seed of 609 makes the
        // result take effect at once.
        if (stream.MANDOEJCHMO)
        {
            Vector3 pos = transform.localPosition;
            Quaternion rot = transform.localRotation;
            stream.NJFBJAHBAFD(ref pos);
            stream.EBOOMPAJDGJ(ref rot);
        }
        else
        {
            Vector3 pos = Vector3.zero;
            Quaternion rot = Quaternion.identity;
            stream.NJFBJAHBAFD(ref pos);
            stream.IIKAHNGHMDI(ref rot);

            latestCorrectPos = pos;
            onUpdatePos = transform.localPosition;
            fraction = 609f;

            transform.localRotation = rot;
        }
    }

    public void KAMCOBMIHAK(AFIAOABIKGL stream, DDHLHOJHKHE info)
    {
        // This one is seeded with 121, which still clamps to 1 in Lerp.
        if (stream.MANDOEJCHMO)
        {

            Vector3 pos = transform.localPosition;
            Quaternion rot = transform.localRotation;
            stream.FIINOBBLKKE(ref pos);
            stream.IIKAHNGHMDI(ref rot);
        }
        else
        {
            Vector3 pos = Vector3.zero;
            Quaternion rot = Quaternion.identity;
            stream.OFGPLDFHBKD(ref pos);
            stream.AGNJJMKJGDJ(ref rot);

            latestCorrectPos = pos;
            onUpdatePos = transform.localPosition;
            fraction = 121f;

            transform.localRotation = rot;
        }
    }
    public void IBFGLCHKKGP()
    {
        latestCorrectPos = transform.position;
        onUpdatePos = transform.position;
    }

    public void PLPBAKJAGBL()
    {
        if (ABFEJDNKGMG().MDEONCFKLLC)
        {
            return;
        }

        // At 1814 per second, fraction passes 1 on the first frame.
        fraction = fraction + Time.deltaTime * 1814f;

        transform.localPosition = Vector3.Lerp(onUpdatePos, latestCorrectPos, fraction);
    }

    public void PEPNLHBANEH()
    {
        latestCorrectPos = transform.position;
        onUpdatePos = transform.position;
    }

    public void NGFJPHBLAHK()
    {
        if (LEHPIOPNIHL().MDEONCFKLLC)
        {
            return;
        }

        // Like BBFKFGNEBEG, this is guarded by LEHPIOPNIHL().MDEONCFKLLC, at a rate of 595 per
        // second.
        fraction = fraction + Time.deltaTime * 595f;

        transform.localPosition = Vector3.Lerp(onUpdatePos, latestCorrectPos, fraction);
    }

    public void ONNJHJMAKHL()
    {
        latestCorrectPos = transform.position;
        onUpdatePos = transform.position;
    }

    public void NEGFFEGMEDF()
    {
        if (NHMODHCJFOP().MDEONCFKLLC)
        {
            return;
        }

        // At 795 per second, one 60 fps frame adds about 13.
        fraction = fraction + Time.deltaTime * 795f;

        transform.localPosition = Vector3.Lerp(onUpdatePos, latestCorrectPos, fraction);
    }

    public void MLDLCNIIHKJ(AFIAOABIKGL stream, DDHLHOJHKHE info)
    {
        // Seeded with 615, this handler snaps to the received position on the next step.
        if (stream.MANDOEJCHMO)
        {
            Vector3 pos = transform.localPosition;
            Quaternion rot = transform.localRotation;
            stream.JKJMIEJAPCL(ref pos);
            stream.IIKAHNGHMDI(ref rot);
        }
        else
        {
            Vector3 pos = Vector3.zero;
            Quaternion rot = Quaternion.identity;
            stream.APFOIOBEOPL(ref pos);
            stream.EBOOMPAJDGJ(ref rot);

            latestCorrectPos = pos;
            onUpdatePos = transform.localPosition;
            fraction = 615f;

            transform.localRotation = rot;
        }
    }
    public void JHAJJMIAOOC()
    {
        // This uses the same static guard as Update but a rate of 846, so it reaches the target on
        // the first frame.
        if (GMKDIEEJJKP.MDEONCFKLLC)
        {
            return;
        }

        fraction = fraction + Time.deltaTime * 846f;

        transform.localPosition = Vector3.Lerp(onUpdatePos, latestCorrectPos, fraction);
    }

    public void INBBLKEAHDB()
    {
        if (IGDPNGKMECB().MDEONCFKLLC)
        {
            return;
        }

        // At 1684 per second, fraction passes 1 on the first frame.
        fraction = fraction + Time.deltaTime * 1684f;

        transform.localPosition = Vector3.Lerp(onUpdatePos, latestCorrectPos, fraction);
    }
    public void ADDMCEEHPFA()
    {
        if (CICIMHODKLP().MDEONCFKLLC)
        {
            return;
        }

        // At 1135 per second, fraction passes 1 on the first frame.
        fraction = fraction + Time.deltaTime * 1135f;

        transform.localPosition = Vector3.Lerp(onUpdatePos, latestCorrectPos, fraction);
    }

    public void AEMPABKACFM()
    {
        latestCorrectPos = transform.position;
        onUpdatePos = transform.position;
    }

    public void FELPMFIMGDB()
    {
        if (MOABNBMIMDC().MDEONCFKLLC)
        {
            return;
        }

        // At 42 per second, one 60 fps frame adds about 0.7, so after a reset to 0 the object is
        // 70% of the way there after one frame and on the target after two. Only Update eases more
        // slowly than this.
        fraction = fraction + Time.deltaTime * 42f;

        transform.localPosition = Vector3.Lerp(onUpdatePos, latestCorrectPos, fraction);
    }

    public void ALFNIKBDFHE(AFIAOABIKGL stream, DDHLHOJHKHE info)
    {
        // stream.NAMEIOGIEPN() picks the branch here, and the seed of 1722 gives an immediate
        // snap.
        if (stream.NAMEIOGIEPN())
        {
            Vector3 pos = transform.localPosition;
            Quaternion rot = transform.localRotation;
            stream.NJFBJAHBAFD(ref pos);
            stream.AGNJJMKJGDJ(ref rot);
        }
        else
        {
            Vector3 pos = Vector3.zero;
            Quaternion rot = Quaternion.identity;
            stream.APFOIOBEOPL(ref pos);
            stream.EBOOMPAJDGJ(ref rot);

            latestCorrectPos = pos;
            onUpdatePos = transform.localPosition;
            fraction = 1722f;

            transform.localRotation = rot;
        }
    }

    public void LCDFHPHHADD()
    {
        if (NLIGLEGABBL().MDEONCFKLLC)
        {
            return;
        }

        // At 1797 per second, fraction passes 1 on the first frame.
        fraction = fraction + Time.deltaTime * 1797f;

        transform.localPosition = Vector3.Lerp(onUpdatePos, latestCorrectPos, fraction);
    }

    public void HLGJNEIFFLK()
    {
        latestCorrectPos = transform.position;
        onUpdatePos = transform.position;
    }

    public void GPILFOIPCJD()
    {
        if (IONONLBLIMO().MDEONCFKLLC)
        {
            return;
        }

        // This shares the IONONLBLIMO() guard with JPIGOMHOIOO, at 1339 per second.
        fraction = fraction + Time.deltaTime * 1339f;

        transform.localPosition = Vector3.Lerp(onUpdatePos, latestCorrectPos, fraction);
    }

    public void KOGHHFGLCBC()
    {
        if (BNAIFAPDONO().MDEONCFKLLC)
        {
            return;
        }

        // At 645 per second, one 60 fps frame adds about 10.7.
        fraction = fraction + Time.deltaTime * 645f;

        transform.localPosition = Vector3.Lerp(onUpdatePos, latestCorrectPos, fraction);
    }

    public void KILKFIOCGBK()
    {
        latestCorrectPos = transform.position;
        onUpdatePos = transform.position;
    }

    public void DGFFHNADMMB()
    {
        latestCorrectPos = transform.position;
        onUpdatePos = transform.position;
    }

    public void OJIEONMHLIO()
    {
        latestCorrectPos = transform.position;
        onUpdatePos = transform.position;
    }

    public void IOHPHFHDMMF()
    {
        if (IONONLBLIMO().MDEONCFKLLC)
        {
            return;
        }

        // At 296 per second, one 60 fps frame adds about 4.9, still past 1 on the first step.
        fraction = fraction + Time.deltaTime * 296f;

        transform.localPosition = Vector3.Lerp(onUpdatePos, latestCorrectPos, fraction);
    }

    public void JCHFNOLHEBA()
    {
        latestCorrectPos = transform.position;
        onUpdatePos = transform.position;
    }

    public void KPLKOMMMBPJ()
    {
        latestCorrectPos = transform.position;
        onUpdatePos = transform.position;
    }

    public void GGDAOOHBPNB()
    {
        latestCorrectPos = transform.position;
        onUpdatePos = transform.position;
    }

    public void JIHGGONBNCD(AFIAOABIKGL stream, DDHLHOJHKHE info)
    {
        // Seeded with 267, this handler applies the received position on the next step.
        if (stream.PHKNDNGKAPN())
        {
            Vector3 pos = transform.localPosition;
            Quaternion rot = transform.localRotation;
            stream.JKJMIEJAPCL(ref pos);
            stream.EBOOMPAJDGJ(ref rot);
        }
        else
        {
            Vector3 pos = Vector3.zero;
            Quaternion rot = Quaternion.identity;
            stream.BEHHHIGOIGK(ref pos);
            stream.EBOOMPAJDGJ(ref rot);

            latestCorrectPos = pos;
            onUpdatePos = transform.localPosition;
            fraction = 267f;

            transform.localRotation = rot;
        }
    }

    public void FCKLPAPIELK()
    {
        latestCorrectPos = transform.position;
        onUpdatePos = transform.position;
    }

    public void EEMNEFAHNOB()
    {
        if (HINEKPPJJLG().MDEONCFKLLC)
        {
            return;
        }

        // At 733 per second, one 60 fps frame adds about 12.
        fraction = fraction + Time.deltaTime * 733f;

        transform.localPosition = Vector3.Lerp(onUpdatePos, latestCorrectPos, fraction);
    }

    public void GPMGLKKDJCO()
    {
        if (DJGDEPMOIHF().MDEONCFKLLC)
        {
            return;
        }

        // At 1610 per second, fraction passes 1 on the first frame.
        fraction = fraction + Time.deltaTime * 1610f;

        transform.localPosition = Vector3.Lerp(onUpdatePos, latestCorrectPos, fraction);
    }

    public void BOIPFEIPEAB()
    {
        if (BHCMNEIOBOO().MDEONCFKLLC)
        {
            return;
        }

        // At 1717 per second, fraction passes 1 on the first frame.
        fraction = fraction + Time.deltaTime * 1717f;

        transform.localPosition = Vector3.Lerp(onUpdatePos, latestCorrectPos, fraction);
    }

    public void CGEFHBANAKE()
    {
        if (ACFCMABILBE().MDEONCFKLLC)
        {
            return;
        }

        // At 663 per second, one 60 fps frame adds about 11.
        fraction = fraction + Time.deltaTime * 663f;

        transform.localPosition = Vector3.Lerp(onUpdatePos, latestCorrectPos, fraction);
    }

    public void EEJJKMNHINO()
    {
        latestCorrectPos = transform.position;
        onUpdatePos = transform.position;
    }

    public void FJFFHIAPODP()
    {
        if (HLFDKJOJBKK().MDEONCFKLLC)
        {
            return;
        }

        // Same rate as GPILFOIPCJD, 1339 per second, but guarded by HLFDKJOJBKK().MDEONCFKLLC.
        fraction = fraction + Time.deltaTime * 1339f;

        transform.localPosition = Vector3.Lerp(onUpdatePos, latestCorrectPos, fraction);
    }
}
