// NGUI stand-in: members that only the obfuscator's extra copies of methods in src's NGUI files override or call. A copy's overrides do
// nothing here; a name it calls where the original calls an NGUI member points at that member.
using UnityEngine;

public abstract partial class UIWidget
{
	public Vector4 CCOIPHPJDPN() { return DODIFLMHBJD; }
}

public abstract partial class UIBasicSprite
{
	protected void CPMEBCEEFNC() { MarkAsChanged(); }
	protected void EEPNOKNKPAL() { MarkAsChanged(); }
	protected Texture DELNEGLEDDJ() { return NCGDNCMNBJK; }
	protected Texture DNLBCKLMNHJ() { return NCGDNCMNBJK; }
	protected Texture EFIHEDFFBOH() { return NCGDNCMNBJK; }
	protected Texture GJFNIDCFKOO() { return NCGDNCMNBJK; }
	protected ACNJJCFKLKF MMLPFBMHPBM { get { return mType; } }
	protected Vector2 PJKFGPCCJNH() { return pivotOffset; }
	protected void GCPNPHEKEEJ() { base.FBHFNDHBNGJ(); }
	protected void KLGCKPEKLDK() { base.OLFEOOLEDEG(); }
	public void LDLNLDDACDA() { MakePixelPerfect(); }

	/// <summary>
	/// These virtuals have empty bodies or return their type's default (false, 0, null or a zero
	/// vector), so an override that calls base gets that default.
	/// </summary>
	public virtual void AAJGENADNGE() { }
	public virtual bool ADDCHMMAGLA() { return default(bool); }
	protected virtual void AEOODPCMLHH() { }
	public virtual Vector4 ANCIEFNOFFL() { return default(Vector4); }
	public virtual void BFHOGHGDILE() { }
	public virtual void BGFHAGCBJIN(BNBIDMCCDEF<Vector3> verts, BNBIDMCCDEF<Vector2> uvs, BNBIDMCCDEF<Color> cols) { }
	protected virtual void BHGHCIEMCGC() { }
	public virtual int CAMHPNLDIHL() { return default(int); }
	public virtual void CEMCMHKKGDC(Shader value) { }
	public virtual float CGNPJEDLNMH() { return default(float); }
	public virtual Vector4 CHABMLAKAMD() { return default(Vector4); }
	public virtual int CIGKBLDEECK() { return default(int); }
	protected virtual void CNELGBBHJFP() { }
	public virtual int CPAMPJKCCJG() { return default(int); }
	public virtual Vector4 DBCJGBGFJCB() { return default(Vector4); }
	public virtual void DFOFDPHLNNB(Material value) { }
	public virtual void DKOINPCJIMO() { }
	public virtual void DMBEHPJIDCF(BNBIDMCCDEF<Vector3> verts, BNBIDMCCDEF<Vector2> uvs, BNBIDMCCDEF<Color> cols) { }
	public virtual void DMNNBJNCEEM(Vector4 value) { }
	public virtual float EFKEAGKIMIP() { return default(float); }
	public virtual int EFMGMCDNDKL() { return default(int); }
	public virtual int EIFDECBCOLC() { return default(int); }
	public virtual bool EJADBIMFING() { return default(bool); }
	public virtual Vector4 EKCFIPOPHLN() { return default(Vector4); }
	public virtual void EMAOPDENKKO(Vector4 value) { }
	public virtual int FCKEOLCDPIO() { return default(int); }
	public virtual void FELCKOJBLON(BNBIDMCCDEF<Vector3> verts, BNBIDMCCDEF<Vector2> uvs, BNBIDMCCDEF<Color> cols) { }
	public virtual Material FJBIPKAGNKA() { return default(Material); }
	public virtual bool FMEPIDIKOKI() { return default(bool); }
	public virtual Material FMNAJPJIGEO() { return default(Material); }
	public virtual void GCIKAIHIDHN(Material value) { }
	public virtual Material GDCKKDJDCIN() { return default(Material); }
	public virtual void GEIJLHBAFJJ(BNBIDMCCDEF<Vector3> verts, BNBIDMCCDEF<Vector2> uvs, BNBIDMCCDEF<Color> cols) { }
	public virtual Vector4 GHAIDBEAKOE() { return default(Vector4); }
	public virtual Vector4 GIGJFDCKEDM() { return default(Vector4); }
	public virtual void GIKIDBELAIA() { }
	public virtual Vector4 GLHEEHAIKBE() { return default(Vector4); }
	protected virtual void GNCAPMJMIMP() { }
	public virtual Vector4 GONBLLMOPHG() { return default(Vector4); }
	public virtual Material HBBLPFDLFGN() { return default(Material); }
	public virtual float HBHMNLCBEEB() { return default(float); }
	public virtual void HDAGHLHLBKA(BNBIDMCCDEF<Vector3> verts, BNBIDMCCDEF<Vector2> uvs, BNBIDMCCDEF<Color> cols) { }
	protected virtual void HHFBBGFCPLP() { }
	public virtual void HIEFAMIILPO(Vector4 value) { }
	protected virtual void HIJNPGPEEMC() { }
	public virtual Material HKHOHCNEMJL() { return default(Material); }
	protected virtual void HKNEGHFKKEM() { }
	public virtual float HLFFALEGKEI() { return default(float); }
	public virtual Material HMIJBLPDPKM() { return default(Material); }
	public virtual void HPJEFDFFGKJ(BNBIDMCCDEF<Vector3> verts, BNBIDMCCDEF<Vector2> uvs, BNBIDMCCDEF<Color> cols) { }
	public virtual Texture IFJFLPMKHOK() { return default(Texture); }
	public virtual Vector4 IMPDIDBNNDK() { return default(Vector4); }
	public virtual void JEIPBOGBBCO(Shader value) { }
	public virtual void JGFJHABBONH(Material value) { }
	public virtual Material JHACEFILHHB() { return default(Material); }
	public virtual float JNJODPHIOJL() { return default(float); }
	public virtual Material JPKNNCGHNAM() { return default(Material); }
	protected virtual void KBBKPPPFOBE() { }
	protected virtual void KBKPHLNFFGI() { }
	protected virtual void KDKNPFBDNEK() { }
	public virtual int KEGJAJBEIEF() { return default(int); }
	public virtual float KFIFFBCCOFN() { return default(float); }
	public virtual int KILOIIJOPGP() { return default(int); }
	public virtual Vector4 KKEMJHMFHCO() { return default(Vector4); }
	public virtual Vector4 KLOJMEJBJEI() { return default(Vector4); }
	public virtual void LDLJHMIEAAH(BNBIDMCCDEF<Vector3> verts, BNBIDMCCDEF<Vector2> uvs, BNBIDMCCDEF<Color> cols) { }
	public virtual Vector4 LDMOHHAJEDN() { return default(Vector4); }
	public virtual void LFHHGPJOCCC(BNBIDMCCDEF<Vector3> verts, BNBIDMCCDEF<Vector2> uvs, BNBIDMCCDEF<Color> cols) { }
	public virtual void LIAHGPMJIGD(Material value) { }
	public virtual Vector4 LIEMKDGKEEH() { return default(Vector4); }
	public virtual void LJCADMAOFGN() { }
	public virtual Material LMKLCGIFHEF() { return default(Material); }
	public virtual float LPOBAIDCBPG() { return default(float); }
	public virtual bool MBFAPNGLGLN() { return default(bool); }
	protected virtual void MFFLMJGCKAK() { }
	public virtual Vector4 MHKGJDFAOJI() { return default(Vector4); }
	public virtual Material MILJGJHFDHL() { return default(Material); }
	public virtual Vector4 MJHENJFEEDE() { return default(Vector4); }
	public virtual Vector4 MJODALOBNDH() { return default(Vector4); }
	public virtual void MLLPPFMICKK(Vector4 value) { }
	protected virtual void MMBKHEFNKBJ() { }
	public virtual Vector4 MMCFMDIIANB() { return default(Vector4); }
	public virtual Vector4 MNEKMKKDFCD() { return default(Vector4); }
	public virtual void NDBGGDKIION() { }
	public virtual Vector4 NDKLDGAGNLA() { return default(Vector4); }
	public virtual void NFHCKAIOAIK(Material value) { }
	public virtual void NGFBHBKNFBA() { }
	public virtual Material NICEJKEBHLD() { return default(Material); }
	public virtual void NJEJNAGENPO() { }
	public virtual bool NPLCLJKNABP() { return default(bool); }
	public virtual void OJDEMNAPHKF(Shader value) { }
	public virtual Shader OMLMAAHMNFK() { return default(Shader); }
	public virtual Material PCNPPBKHNEP() { return default(Material); }
	public virtual void PDFADCHMKMF(Vector4 value) { }
	public virtual int PDGGANFAJBL() { return default(int); }
	public virtual bool PGAPGCBGFHL() { return default(bool); }
	public virtual Vector4 PMKHFNBJEKD() { return default(Vector4); }
	public virtual void PNIHLHFHMKC() { }
	public virtual Texture PNPMELHMHDB() { return default(Texture); }
	public virtual void PPCPJODOEGP() { }
}

public partial class UISpriteData
{
	public bool FFBKFKDDEAD() { return hasBorder; }
	public bool KKIIJCMDOLE() { return hasBorder; }
	public bool NGKNGEBNJNJ() { return hasBorder; }
	public bool PDIIJGNCKDL() { return hasBorder; }
	public bool FLNJINMNCDO() { return hasBorder; }
	public bool LPJJKDJGOIO() { return hasBorder; }
}

public partial class UIAtlas
{
	public float HENKFFBLLJC() { return pixelSize; }
	public bool KOCPAEDHBKA() { return premultipliedAlpha; }
	public UISpriteData KGFOJPMKCLN(string name) { return GetSprite(name); }
}

public partial class UIProgressBar
{
	protected bool ANDCBBPFDPM() { return PJKCPKBLFNI; }
	protected bool HAKDICPHKPJ() { return PJKCPKBLFNI; }
	protected bool NFCFPJHIDAG() { return PJKCPKBLFNI; }
	protected bool OFIIGFADJOM() { return PJKCPKBLFNI; }
	protected bool OINDPKIAHNE() { return PJKCPKBLFNI; }
	protected bool APKBHIFHNAA() { return BALPMFAKCAP; }
	protected bool CJNIGOLCNCO() { return BALPMFAKCAP; }
	protected bool EPDEAMBPEJM() { return BALPMFAKCAP; }
	protected float EJCAKIPBCOO() { return value; }
	protected float EKKAILJHCNB() { return value; }
	protected float JAPOFJELONN() { return value; }
	protected float LKOIGNIKABP() { return value; }
	protected float MMPJKCOIOFA() { return value; }
	protected float OLCDHLOHIKP() { return value; }
	protected void CMODIGFDJAI(float val) { value = val; }
	protected void CNOKGLCLHDN(float val) { value = val; }
	protected void OEGBGEGHNLK(float val) { value = val; }
	protected void EHKICCMOMMA(Vector3 worldPos) { IOONFFDDACA(worldPos); }
	protected void GGMLBMJMDJJ(Vector3 worldPos) { IOONFFDDACA(worldPos); }
	protected void NAHDFMOFMCO(Vector3 worldPos) { IOONFFDDACA(worldPos); }
	protected void CAPFCKCKJCE() { ForceUpdate(); }
	protected void CCALPKAHPIO() { ForceUpdate(); }
	protected void DMDANCMOJDL() { ForceUpdate(); }
	protected void HCCOOICMLIH() { ForceUpdate(); }
	protected void IJIBDENGPFF() { ForceUpdate(); }
	protected void OMNGAJGOICF() { ForceUpdate(); }
}

public partial class UISlider
{
	protected void BAJCCMBMAEP() { Hook(); }
	protected void HFMGJAOADFJ() { Hook(); }
	protected void KPNKCACACPM() { Hook(); }
	protected void MJGAMOJDIHF() { Hook(); }
	protected float AHEFOJHELJC(Vector2 pos) { return base.NLOCMHEEKJC(pos); }
	protected float EBBLDILBHNP(Vector2 pos) { return base.NLOCMHEEKJC(pos); }
	protected float EOILHNIEMHD(Vector2 pos) { return base.NLOCMHEEKJC(pos); }
	protected float FOHNMEFBEAM(Vector2 pos) { return base.NLOCMHEEKJC(pos); }
	protected void BNOGHLBEMGA(GameObject go, bool isPressed) { LIEGIILKNGG(go, isPressed); }
	protected void EMCNOLAKCJL(GameObject go, bool isPressed) { LIEGIILKNGG(go, isPressed); }
	protected void CCEIIOAALKO(GameObject go, Vector2 delta) { IBCOBOCEBDK(go, delta); }
	protected void GBGJGIIEOOL(GameObject go, Vector2 delta) { IBCOBOCEBDK(go, delta); }
	protected void JFMLONIIHIB(GameObject go, Vector2 delta) { IBCOBOCEBDK(go, delta); }
	protected void KBFJPMJELKN(GameObject go, Vector2 delta) { IBCOBOCEBDK(go, delta); }
	protected void NNGNHBFPPKL(GameObject go, Vector2 delta) { IBCOBOCEBDK(go, delta); }
	protected void POCLNNKNIMK(GameObject go, Vector2 delta) { IBCOBOCEBDK(go, delta); }

	protected virtual void AEEPBMGMFOM() { }
	protected virtual void AJNAGLFJOIP() { }
	protected virtual void AMAONMLKIAE() { }
	public virtual void ANNKLBCKGPG() { }
	protected virtual float APCKFHNOGBO(Vector2 pos) { return default(float); }
	public virtual void BDKGEGJIPEJ() { }
	protected virtual float BFAHILDJGPP(Vector2 pos) { return default(float); }
	public virtual void BJBNLIJMKCF() { }
	public virtual void BJDDKOLLCHA() { }
	protected virtual void BJOBBNCGLPD() { }
	public virtual void BOAEPHEFICK() { }
	protected virtual void BOMLHPGPENP() { }
	protected virtual float CCDOOFPBJFN(Vector2 pos) { return default(float); }
	public virtual void CHEFKPINJJN() { }
	protected virtual float CKKPEOGEIFB(Vector2 pos) { return default(float); }
	public virtual void CLBGIMMBKPA() { }
	protected virtual void CMCFMEHDKIH() { }
	protected virtual float DCHNAKOGGBO(Vector2 pos) { return default(float); }
	protected virtual void DDNCBANGGGM() { }
	protected virtual void DENLJJAEAOF() { }
	protected virtual void DLGKPHEMPHG() { }
	protected virtual void EACMHILDPLO() { }
	protected virtual void EAJOFHNBLND() { }
	protected virtual void ECNBGEBNODN() { }
	protected virtual void EEMPGOBJCMJ() { }
	public virtual void EJPFPFPFDLG() { }
	public virtual void EKGPLHAKINM() { }
	public virtual void EMNJPHABELC() { }
	protected virtual void GHHCFFPHFKC() { }
	public virtual void GIJICHAJAEA() { }
	public virtual void GJLJBLOMFMK() { }
	protected virtual void HBKICEHNNIA() { }
	protected virtual void HHAPIDAJMDF() { }
	protected virtual float HPIIOFOIGLD(Vector2 pos) { return default(float); }
	protected virtual void HPPAJNNADIE() { }
	protected virtual float JDCOGHHMBFM(Vector2 pos) { return default(float); }
	protected virtual float JHGIAJHBCBH(Vector2 pos) { return default(float); }
	public virtual void JPBOMALDIGK() { }
	protected virtual void KDBLMBFCDNG() { }
	protected virtual void KFMIIMEACBI() { }
	protected virtual void KPCKOFCMAHA() { }
	protected virtual void LDIKFPNGOIM() { }
	public virtual void LEMEJNJCAOM() { }
	protected virtual float LHNADNLDOHJ(Vector2 pos) { return default(float); }
	protected virtual float LJNFPOPHJFP(Vector2 pos) { return default(float); }
	protected virtual void LLHMBEJFCJF() { }
	public virtual void LNDBJLHPGFN() { }
	protected virtual void MALOAMEIINM() { }
	protected virtual void MBGLGKINAGP() { }
	protected virtual float MBPEKFCGCIM(Vector2 pos) { return default(float); }
	protected virtual void MJBGFPMANLA() { }
	public virtual void MKGKNAJKMHK() { }
	protected virtual void OPDAGENOIDF() { }
	protected virtual void OPKHJEFIGAK() { }
	protected virtual void PEDMMJPPNKF() { }
	public virtual void PLPKHOHMHMP() { }
	protected virtual void PNKJHBCMPDN() { }
}

public partial class UITable
{
	public void GHDOBBCIBJJ(bool now) { repositionNow = now; }
	public void GIKJKACOEFD(bool now) { repositionNow = now; }
	public void NLALKJIIKKL(bool now) { repositionNow = now; }
	public void PDOAELLGMPK(bool now) { repositionNow = now; }
}

public partial class InvGameItem
{
	public InvBaseItem CFOABEGDCIG() { return baseItem; }
	public InvBaseItem ECICNPEAHFB() { return baseItem; }
	public InvBaseItem EMNEDIPAMEK() { return baseItem; }
	public InvBaseItem GLCEDKDCEPD() { return baseItem; }
	public InvBaseItem IGDBDJJDMEA() { return baseItem; }
	public InvBaseItem IPGAAFCIOIK() { return baseItem; }
	public InvBaseItem KGMNLHCOEOC() { return baseItem; }
	public InvBaseItem LMIJJPHAKNM() { return baseItem; }
	public InvBaseItem NCAPDKDJFMH() { return baseItem; }
	public InvBaseItem NOJICHCHAJL() { return baseItem; }
	public InvBaseItem NPLLIGALEDG() { return baseItem; }
	public InvBaseItem OCMBMPHAKKE() { return baseItem; }
	public string CPECIKKKGHE() { return name; }
	public string EDONADDAJGF() { return name; }
	public string FNGOJCJEPDI() { return name; }
	public string GNOPGACOMGE() { return name; }
	public string IHKGMBEBBKF() { return name; }
	public string LALFHEBGDCP() { return name; }
	public int DNJLKBKOPMB() { return baseItemID; }
	public int GKJMJBDPBHI() { return baseItemID; }
	public int IIGBJFAOPAO() { return baseItemID; }
	public int LLNNKDIMMCM() { return baseItemID; }
	public int NEBGKDAGAPO() { return baseItemID; }
}

public partial class InvAttachmentPoint
{
	public GameObject BILFLLMAPBA(GameObject prefab) { return Attach(prefab); }
	public GameObject CODEOKCOCEP(GameObject prefab) { return Attach(prefab); }
	public GameObject GFBNKONOMJB(GameObject prefab) { return Attach(prefab); }
	public GameObject HEGGJCPANJF(GameObject prefab) { return Attach(prefab); }
	public GameObject NGOKCHLJDLF(GameObject prefab) { return Attach(prefab); }
}

public partial class UIDragDropItem
{
	protected void ReleaseFallback1(GameObject surface) { Drop(surface); }
	protected void ReleaseFallback2(GameObject surface) { Drop(surface); }
	protected void ReleaseFallback3(GameObject surface) { Drop(surface); }
	protected void ReleaseFallback4(GameObject surface) { Drop(surface); }
	protected void ReleaseFallback5(GameObject surface) { Drop(surface); }
	protected void ReleaseFallback6(GameObject surface) { Drop(surface); }

	protected virtual void PlaceOnSurface1(GameObject surface) { }
	protected virtual void PlaceOnSurface10(GameObject surface) { }
	protected virtual void PlaceOnSurface11(GameObject surface) { }
	protected virtual void PlaceOnSurface12(GameObject surface) { }
	protected virtual void PlaceOnSurface13(GameObject surface) { }
	protected virtual void PlaceOnSurface2(GameObject surface) { }
	protected virtual void PlaceOnSurface3(GameObject surface) { }
	protected virtual void PlaceOnSurface4(GameObject surface) { }
	protected virtual void PlaceOnSurface5(GameObject surface) { }
	protected virtual void PlaceOnSurface6(GameObject surface) { }
	protected virtual void PlaceOnSurface7(GameObject surface) { }
	protected virtual void PlaceOnSurface8(GameObject surface) { }
	protected virtual void PlaceOnSurface9(GameObject surface) { }
}

public abstract partial class UITweener
{
	protected virtual void ADHHMMDKHGE(float factor, bool isFinished) { }
	protected virtual void AMNIFNMNCAG(float factor, bool isFinished) { }
	public virtual void BAEGGEOIKDM() { }
	public virtual void BBLABHMEKDF() { }
	protected virtual void BBNKHAEALGO(float factor, bool isFinished) { }
	public virtual void BCHJGKFHDFC() { }
	public virtual void BEEOBODMBLB() { }
	public virtual void BJANMAFHIJC() { }
	protected virtual void BNICFLINKIH(float factor, bool isFinished) { }
	public virtual void BNKIKGMKOFC() { }
	protected virtual void BPEEIBMFKLE(float factor, bool isFinished) { }
	public virtual void CCPLFIOLHMA() { }
	protected virtual void CEFCLOGEGMK(float factor, bool isFinished) { }
	public virtual void CGCLEFGCFEF() { }
	protected virtual void CLHHJFJKIPO(float factor, bool isFinished) { }
	protected virtual void CNELGBBHJFP(float factor, bool isFinished) { }
	public virtual void COEGOOKDOHH() { }
	public virtual void DCALKGAGMGD() { }
	public virtual void DNNPGHANDLL() { }
	public virtual void DOBILEBMDGL() { }
	public virtual void DOLPGEPFICM() { }
	protected virtual void EBKACNPPECG(float factor, bool isFinished) { }
	public virtual void ENJIGOEMGKD() { }
	public virtual void EOGNPNAHEHD() { }
	public virtual void FEOPELKMHJC() { }
	public virtual void FFDDHNEJGHH() { }
	public virtual void FHOPCHHENDP() { }
	public virtual void FIEFBGHLFOC() { }
	protected virtual void GDMNIHFMEKG(float factor, bool isFinished) { }
	public virtual void GFNIGJMDANL() { }
	public virtual void HFBKGGLACAP() { }
	public virtual void HHMNBAAAOOI() { }
	public virtual void HIHFEPOGLDH() { }
	public virtual void HKANOJEKPHH() { }
	public virtual void IBLHGKFGDAL() { }
	protected virtual void IKJBANALNMA(float factor, bool isFinished) { }
	public virtual void JBFKIIFBNCC() { }
	protected virtual void JDBJBMABMJJ(float factor, bool isFinished) { }
	public virtual void JDOBFBOGHHJ() { }
	public virtual void JEKIJFICBBM() { }
	public virtual void JFECEEKFEGH() { }
	public virtual void JKEPPNGFADJ() { }
	public virtual void KDOHIAJBIMK() { }
	public virtual void KEBCAJMKGHL() { }
	public virtual void KFNPKMPPIGG() { }
	public virtual void KKOJAFMKENM() { }
	protected virtual void LBNODBAHIAE(float factor, bool isFinished) { }
	public virtual void LECKHDFNFKP() { }
	public virtual void LFKLJJMAGKK() { }
	public virtual void LGLDCMEAAPK() { }
	public virtual void LIFJLKAOFPK() { }
	public virtual void LMGKKOOPDOE() { }
	protected virtual void LNBPDKBBLHA(float factor, bool isFinished) { }
	protected virtual void LPAMMEIBJMH(float factor, bool isFinished) { }
	protected virtual void MCBNCAAOCEH(float factor, bool isFinished) { }
	public virtual void MCEPOIPAKHB() { }
	protected virtual void MFHIDAIMOCI(float factor, bool isFinished) { }
	protected virtual void MIOGBPPDLGG(float factor, bool isFinished) { }
	protected virtual void MLAKBOOHLBO(float factor, bool isFinished) { }
	public virtual void NCJOAOIFOFI() { }
	protected virtual void NNNFEFALAGO(float factor, bool isFinished) { }
	protected virtual void OACJCDFEKGL(float factor, bool isFinished) { }
	protected virtual void OFMMGMIDFOM(float factor, bool isFinished) { }
	public virtual void OJCMEIIDDFM() { }
	public virtual void OLHDANFJKDE() { }
	public virtual void OPKGPIJJFNK() { }
}
