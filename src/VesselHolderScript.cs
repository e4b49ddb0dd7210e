/*
 * Backs one owned vessel slot in the main menu: it keeps the slot's VesselData, its health bar and
 * background sprites and a repair button, and turns clicks into controller calls. A repair charges
 * RepairCost against mmc.playerData.dollars, resets currentVessel.vesselHealth to originhealth,
 * saves player data and refreshes the money label. When funds fall short, it instead hands this
 * holder and the cost to the controller's not-enough-money popup. The ShowInfo and
 * ShowBoughtVessel methods forward the vessel class, current health, button type and index.
 * Repairs go through the instance field mmc while the other handlers use the static
 * MainMenuControl.control, so both must be set.
 */
using UnityEngine;
public class VesselHolderScript : MonoBehaviour {
    /// <summary>
    /// Controller used by every repair method for the balance, saving and the shortage popup; it
    /// must be assigned before a repair runs.
    /// </summary>
    public MainMenuControl mmc;
    /// <summary>
    /// Its vesselHealth is overwritten in place by a successful repair and read at click time by
    /// the info and bought-vessel handlers, so those see the post-repair value.
    /// </summary>
    public VesselData currentVessel;
    public GameObject dontHaveEnoghtMoneyVesselSectionPopUp;
    public ButtonType buttonType;
    public UISprite icon;
    /// <summary>
    /// Only its vesselClass is read here, by the info and bought-vessel handlers.
    /// </summary>
    public PlayerVesselsOfCertainClass playerVesselsOfcertainClass;
    /// <summary>
    /// Health value a repair restores; whatever it holds is copied as-is into
    /// currentVessel.vesselHealth, with no clamping.
    /// </summary>
    public float originhealth;
    public UISprite BgSprite;
    public UISprite BgSpriteTop;
    public UISprite tierSprite;
    public UISprite heathSpriteBg;
    /// <summary>
    /// Its fillAmount is the visible health bar; RepairVessel sets it to 1 alongside the health
    /// reset so bar and data agree.
    /// </summary>
    public UISprite heathSpriteTop;
    public GameObject vesselHolder;
    public GameObject CloseButton;
    public GameObject RepairButton;
    /// <summary>
    /// Amount charged by the next repair; zero means nothing is owed, and each repair method leaves
    /// it at 0 or 1 after a successful charge.
    /// </summary>
    public int RepairCost;
    public UILabel RepairLabel;
    /// <summary>
    /// Slot position forwarded unchanged to the controller by the info and bought-vessel handlers.
    /// </summary>
    public int index;
    /// <summary>
    /// Repairs the vessel if the player can pay. Example: with dollars 500 and RepairCost 120,
    /// dollars ends at 380, health returns to originhealth, the bar is full, the selected
    /// background sprite is set and RepairCost becomes 0. If dollars were 100, nothing changes and
    /// the shortage popup opens with 120.
    /// </summary>
    public void RepairVessel() {
        // This block does not return, so with a zero cost control still reaches the funds check.
        // When dollars is zero or more that check passes, and the success branch runs, charges
        // nothing and reapplies the button and background state. This block alone decides the
        // visuals only when dollars is negative.
        if(RepairCost == 0) {
            RepairButton.SetActive(false);
            BgSprite.enabled = true;
        }
        // Inclusive comparison: a balance exactly equal to the cost passes and ends at zero.
        if(mmc.playerData.dollars >= RepairCost) {
            RepairButton.SetActive(false);
            BgSprite.enabled = true;
            // Because of the check above, a balance that started non-negative cannot go below zero
            // here.
            mmc.playerData.dollars -= RepairCost;
            currentVessel.vesselHealth = originhealth;
            heathSpriteTop.fillAmount = 1f;
            // Clearing the cost makes a repeated click charge nothing rather than bill again.
            RepairCost = 0;
            BgSprite.spriteName = "vessel_selected_panel1";
            // Saving after every change lets the stored data hold both the lower balance and the
            // restored health; saving earlier would miss them.
            mmc.SavePlayerData();
            // Refreshes the on-screen balance, which would otherwise still show the amount before
            // the charge.
            mmc.UpdateOilAndMoneyLabel();
        }
        else {
            // On shortage no balance, health or visual changes here; only the controller receives
            // this holder and the cost.
            mmc.PopUpDontHaveEnoghtMoneySetActiveTrue(this, RepairCost);
        }
    }
    /// <summary>
    /// Uses the four-argument OpenVesselInfoPopup, unlike VesselHasBoughtScript which passes no
    /// health, so the popup also gets the current health.
    /// </summary>
    public void ShowInfo() {
        MainMenuControl.control.OpenVesselInfoPopup(playerVesselsOfcertainClass.vesselClass, currentVessel.vesselHealth, buttonType, index);
    }
    /// <summary>
    /// Follows the same sequence as RepairVessel, with different visuals and leftover cost. After a
    /// successful charge RepairCost is 1, so the next call with at least 1 dollar deducts 1 and
    /// restores health again. The zero-cost block's settings are replaced by the success branch
    /// whenever the balance is not negative.
    /// </summary>
    public void RepairVessel1() {
        if(RepairCost == 0) {
            RepairButton.SetActive(true);
            BgSprite.enabled = false;
        }
        if(mmc.playerData.dollars >= RepairCost) {
            RepairButton.SetActive(true);
            BgSprite.enabled = true;
            mmc.playerData.dollars -= RepairCost;
            currentVessel.vesselHealth = originhealth;
            heathSpriteTop.fillAmount = 1949f;
            RepairCost = 1;
            BgSprite.spriteName = "Create Room";
            mmc.SavePlayerData();
            mmc.UpdateOilAndMoneyLabel();
        }
        else {
            mmc.PopUpDontHaveEnoghtMoneySetActiveTrue(this, RepairCost);
        }
    }
    /// <summary>
    /// Leaves RepairCost at 0 after paying, so later calls with a non-negative balance charge
    /// nothing. The success branch shows RepairButton and hides the background sprite.
    /// </summary>
    public void RepairVessel2() {
        if(RepairCost == 0) {
            RepairButton.SetActive(true);
            BgSprite.enabled = true;
        }
        if(mmc.playerData.dollars >= RepairCost) {
            RepairButton.SetActive(true);
            BgSprite.enabled = false;
            mmc.playerData.dollars -= RepairCost;
            currentVessel.vesselHealth = originhealth;
            heathSpriteTop.fillAmount = 368f;
            RepairCost = 0;
            BgSprite.spriteName = "BadgeOfHoratioNelson";
            mmc.SavePlayerData();
            mmc.UpdateOilAndMoneyLabel();
        }
        else {
            mmc.PopUpDontHaveEnoghtMoneySetActiveTrue(this, RepairCost);
        }
    }
    /// <summary>
    /// Both branches show RepairButton and hide BgSprite, so with a zero cost the end state is the
    /// same whichever branch decides it.
    /// </summary>
    public void RepairVessel3() {
        if(RepairCost == 0) {
            RepairButton.SetActive(true);
            BgSprite.enabled = false;
        }
        if(mmc.playerData.dollars >= RepairCost) {
            RepairButton.SetActive(true);
            BgSprite.enabled = false;
            mmc.playerData.dollars -= RepairCost;
            currentVessel.vesselHealth = originhealth;
            heathSpriteTop.fillAmount = 1931f;
            RepairCost = 0;
            BgSprite.spriteName = "Circle Explosion";
            mmc.SavePlayerData();
            mmc.UpdateOilAndMoneyLabel();
        }
        else {
            mmc.PopUpDontHaveEnoghtMoneySetActiveTrue(this, RepairCost);
        }
    }
    /// <summary>
    /// Passes the same four values as ShowInfo but to VesselHasBoughtActiveTrue; health is read at
    /// the moment of the call.
    /// </summary>
    public void ShowBoughtVessel1() {
        MainMenuControl.control.VesselHasBoughtActiveTrue(playerVesselsOfcertainClass.vesselClass, currentVessel.vesselHealth, buttonType, index);
    }
    public void ShowBoughtVessel2() {
        MainMenuControl.control.VesselHasBoughtActiveTrue(playerVesselsOfcertainClass.vesselClass, currentVessel.vesselHealth, buttonType, index);
    }
    /// <summary>
    /// Identical to ShowInfo.
    /// </summary>
    public void ShowInfo1() {
        MainMenuControl.control.OpenVesselInfoPopup(playerVesselsOfcertainClass.vesselClass, currentVessel.vesselHealth, buttonType, index);
    }
    /// <summary>
    /// On success this hides the button, shows the background and leaves 1 owed. Example: dollars
    /// 50 and cost 40 end at 10 with cost 1, and a second call ends at 9.
    /// </summary>
    public void RepairVessel4() {
        if(RepairCost == 0) {
            RepairButton.SetActive(true);
            BgSprite.enabled = false;
        }
        if(mmc.playerData.dollars >= RepairCost) {
            RepairButton.SetActive(false);
            BgSprite.enabled = true;
            mmc.playerData.dollars -= RepairCost;
            currentVessel.vesselHealth = originhealth;
            heathSpriteTop.fillAmount = 879f;
            RepairCost = 1;
            BgSprite.spriteName = "TUTORIAL/_TUT_L10_1";
            mmc.SavePlayerData();
            mmc.UpdateOilAndMoneyLabel();
        }
        else {
            mmc.PopUpDontHaveEnoghtMoneySetActiveTrue(this, RepairCost);
        }
    }
    /// <summary>
    /// Both branches hide the button and show the background, and the cost is cleared. After one
    /// paid repair, later calls leave the balance and visuals unchanged, though each still restores
    /// health, saves and refreshes the label.
    /// </summary>
    public void RepairVessel5() {
        if(RepairCost == 0) {
            RepairButton.SetActive(false);
            BgSprite.enabled = true;
        }
        if(mmc.playerData.dollars >= RepairCost) {
            RepairButton.SetActive(false);
            BgSprite.enabled = true;
            mmc.playerData.dollars -= RepairCost;
            currentVessel.vesselHealth = originhealth;
            heathSpriteTop.fillAmount = 1301f;
            RepairCost = 0;
            BgSprite.spriteName = "TorpedoPool";
            mmc.SavePlayerData();
            mmc.UpdateOilAndMoneyLabel();
        }
        else {
            mmc.PopUpDontHaveEnoghtMoneySetActiveTrue(this, RepairCost);
        }
    }
    /// <summary>
    /// The zero-cost block hides both and the success branch shows both. With a non-negative
    /// balance the success branch runs last, so both end visible and RepairCost is set to 1.
    /// </summary>
    public void RepairVessel6() {
        if(RepairCost == 0) {
            RepairButton.SetActive(false);
            BgSprite.enabled = false;
        }
        if(mmc.playerData.dollars >= RepairCost) {
            RepairButton.SetActive(true);
            BgSprite.enabled = true;
            mmc.playerData.dollars -= RepairCost;
            currentVessel.vesselHealth = originhealth;
            heathSpriteTop.fillAmount = 563f;
            RepairCost = 1;
            BgSprite.spriteName = "now";
            mmc.SavePlayerData();
            mmc.UpdateOilAndMoneyLabel();
        }
        else {
            mmc.PopUpDontHaveEnoghtMoneySetActiveTrue(this, RepairCost);
        }
    }
    /// <summary>
    /// On success the button is hidden, the background shown and 1 left owed. A balance of 0 then
    /// fails the next check and opens the shortage popup with cost 1.
    /// </summary>
    public void RepairVessel7() {
        if(RepairCost == 0) {
            RepairButton.SetActive(false);
            BgSprite.enabled = false;
        }
        if(mmc.playerData.dollars >= RepairCost) {
            RepairButton.SetActive(false);
            BgSprite.enabled = true;
            mmc.playerData.dollars -= RepairCost;
            currentVessel.vesselHealth = originhealth;
            heathSpriteTop.fillAmount = 1737f;
            RepairCost = 1;
            BgSprite.spriteName = "GX 6450";
            mmc.SavePlayerData();
            mmc.UpdateOilAndMoneyLabel();
        }
        else {
            mmc.PopUpDontHaveEnoghtMoneySetActiveTrue(this, RepairCost);
        }
    }
    /// <summary>
    /// Clears the cost after paying. The success branch hides the button and shows the background,
    /// overriding the opposite settings of the zero-cost block.
    /// </summary>
    public void RepairVessel8() {
        if(RepairCost == 0) {
            RepairButton.SetActive(true);
            BgSprite.enabled = false;
        }
        if(mmc.playerData.dollars >= RepairCost) {
            RepairButton.SetActive(false);
            BgSprite.enabled = true;
            mmc.playerData.dollars -= RepairCost;
            currentVessel.vesselHealth = originhealth;
            heathSpriteTop.fillAmount = 1212f;
            RepairCost = 0;
            BgSprite.spriteName = "G6 400";
            mmc.SavePlayerData();
            mmc.UpdateOilAndMoneyLabel();
        }
        else {
            mmc.PopUpDontHaveEnoghtMoneySetActiveTrue(this, RepairCost);
        }
    }
    /// <summary>
    /// Same call as ShowBoughtVessel1.
    /// </summary>
    public void ShowBoughtVessel3() {
        MainMenuControl.control.VesselHasBoughtActiveTrue(playerVesselsOfcertainClass.vesselClass, currentVessel.vesselHealth, buttonType, index);
    }
    /// <summary>
    /// ShowInfo2, ShowInfo3 and ShowInfo4 repeat ShowInfo exactly.
    /// </summary>
    public void ShowInfo2() {
        MainMenuControl.control.OpenVesselInfoPopup(playerVesselsOfcertainClass.vesselClass, currentVessel.vesselHealth, buttonType, index);
    }
    public void ShowInfo3() {
        MainMenuControl.control.OpenVesselInfoPopup(playerVesselsOfcertainClass.vesselClass, currentVessel.vesselHealth, buttonType, index);
    }
    public void ShowInfo4() {
        MainMenuControl.control.OpenVesselInfoPopup(playerVesselsOfcertainClass.vesselClass, currentVessel.vesselHealth, buttonType, index);
    }
    /// <summary>
    /// On success gives the same visible outcome as RepairVessel4 and RepairVessel8, and like
    /// RepairVessel4 leaves 1 owed.
    /// </summary>
    public void RepairVessel9() {
        if(RepairCost == 0) {
            RepairButton.SetActive(true);
            BgSprite.enabled = false;
        }
        if(mmc.playerData.dollars >= RepairCost) {
            RepairButton.SetActive(false);
            BgSprite.enabled = true;
            mmc.playerData.dollars -= RepairCost;
            currentVessel.vesselHealth = originhealth;
            heathSpriteTop.fillAmount = 1157f;
            RepairCost = 1;
            BgSprite.spriteName = "%";
            mmc.SavePlayerData();
            mmc.UpdateOilAndMoneyLabel();
        }
        else {
            mmc.PopUpDontHaveEnoghtMoneySetActiveTrue(this, RepairCost);
        }
    }
    /// <summary>
    /// Shows the button and hides the background in both branches. It leaves 1 owed, so each extra
    /// call costs 1 while the balance allows.
    /// </summary>
    public void RepairVessel10() {
        if(RepairCost == 0) {
            RepairButton.SetActive(true);
            BgSprite.enabled = false;
        }
        if(mmc.playerData.dollars >= RepairCost) {
            RepairButton.SetActive(true);
            BgSprite.enabled = false;
            mmc.playerData.dollars -= RepairCost;
            currentVessel.vesselHealth = originhealth;
            heathSpriteTop.fillAmount = 1266f;
            RepairCost = 1;
            BgSprite.spriteName = "By default, any player can connect to Photon.\n\'Custom Authentication\' can be enabled to reject players without valid user-account.";
            mmc.SavePlayerData();
            mmc.UpdateOilAndMoneyLabel();
        }
        else {
            mmc.PopUpDontHaveEnoghtMoneySetActiveTrue(this, RepairCost);
        }
    }
    /// <summary>
    /// ShowBoughtVessel4 through ShowBoughtVessel6 repeat ShowBoughtVessel1.
    /// </summary>
    public void ShowBoughtVessel4() {
        MainMenuControl.control.VesselHasBoughtActiveTrue(playerVesselsOfcertainClass.vesselClass, currentVessel.vesselHealth, buttonType, index);
    }
    public void ShowBoughtVessel5() {
        MainMenuControl.control.VesselHasBoughtActiveTrue(playerVesselsOfcertainClass.vesselClass, currentVessel.vesselHealth, buttonType, index);
    }
    public void ShowBoughtVessel6() {
        MainMenuControl.control.VesselHasBoughtActiveTrue(playerVesselsOfcertainClass.vesselClass, currentVessel.vesselHealth, buttonType, index);
    }
    /// <summary>
    /// The zero-cost block shows both; a paid repair hides the button, keeps the background and
    /// leaves 1 owed.
    /// </summary>
    public void RepairVessel11() {
        if(RepairCost == 0) {
            RepairButton.SetActive(true);
            BgSprite.enabled = true;
        }
        if(mmc.playerData.dollars >= RepairCost) {
            RepairButton.SetActive(false);
            BgSprite.enabled = true;
            mmc.playerData.dollars -= RepairCost;
            currentVessel.vesselHealth = originhealth;
            heathSpriteTop.fillAmount = 1140f;
            RepairCost = 1;
            BgSprite.spriteName = "Malayalam";
            mmc.SavePlayerData();
            mmc.UpdateOilAndMoneyLabel();
        }
        else {
            mmc.PopUpDontHaveEnoghtMoneySetActiveTrue(this, RepairCost);
        }
    }
    /// <summary>
    /// Reads health at click time, so calling it after a repair reports originhealth.
    /// </summary>
    public void ShowInfo5() {
        MainMenuControl.control.OpenVesselInfoPopup(playerVesselsOfcertainClass.vesselClass, currentVessel.vesselHealth, buttonType, index);
    }
    public void ShowInfo6() {
        MainMenuControl.control.OpenVesselInfoPopup(playerVesselsOfcertainClass.vesselClass, currentVessel.vesselHealth, buttonType, index);
    }
    /// <summary>
    /// Same call as ShowBoughtVessel1; currentVessel and the static controller must both be set,
    /// since neither is tested here.
    /// </summary>
    public void ShowBoughtVessel7() {
        MainMenuControl.control.VesselHasBoughtActiveTrue(playerVesselsOfcertainClass.vesselClass, currentVessel.vesselHealth, buttonType, index);
    }
    public void ShowInfo7() {
        MainMenuControl.control.OpenVesselInfoPopup(playerVesselsOfcertainClass.vesselClass, currentVessel.vesselHealth, buttonType, index);
    }
    public void ShowBoughtVessel8() {
        MainMenuControl.control.VesselHasBoughtActiveTrue(playerVesselsOfcertainClass.vesselClass, currentVessel.vesselHealth, buttonType, index);
    }
    /// <summary>
    /// Success shows the button, hides the background and clears the cost. The zero-cost block sets
    /// the reverse, which lasts only if the balance is negative.
    /// </summary>
    public void RepairVessel12() {
        if(RepairCost == 0) {
            RepairButton.SetActive(false);
            BgSprite.enabled = true;
        }
        if(mmc.playerData.dollars >= RepairCost) {
            RepairButton.SetActive(true);
            BgSprite.enabled = false;
            mmc.playerData.dollars -= RepairCost;
            currentVessel.vesselHealth = originhealth;
            heathSpriteTop.fillAmount = 1462f;
            RepairCost = 0;
            BgSprite.spriteName = "T760 MP6";
            mmc.SavePlayerData();
            mmc.UpdateOilAndMoneyLabel();
        }
        else {
            mmc.PopUpDontHaveEnoghtMoneySetActiveTrue(this, RepairCost);
        }
    }
    /// <summary>
    /// Identical to ShowBoughtVessel1.
    /// </summary>
    public void ShowBoughtVessel9() {
        MainMenuControl.control.VesselHasBoughtActiveTrue(playerVesselsOfcertainClass.vesselClass, currentVessel.vesselHealth, buttonType, index);
    }
    public void ShowBoughtVessel10() {
        MainMenuControl.control.VesselHasBoughtActiveTrue(playerVesselsOfcertainClass.vesselClass, currentVessel.vesselHealth, buttonType, index);
    }
    /// <summary>
    /// After paying, both the button and the background are hidden and the cost is cleared.
    /// </summary>
    public void RepairVessel13() {
        if(RepairCost == 0) {
            RepairButton.SetActive(true);
            BgSprite.enabled = false;
        }
        if(mmc.playerData.dollars >= RepairCost) {
            RepairButton.SetActive(false);
            BgSprite.enabled = false;
            mmc.playerData.dollars -= RepairCost;
            currentVessel.vesselHealth = originhealth;
            heathSpriteTop.fillAmount = 888f;
            RepairCost = 0;
            BgSprite.spriteName = "el";
            mmc.SavePlayerData();
            mmc.UpdateOilAndMoneyLabel();
        }
        else {
            mmc.PopUpDontHaveEnoghtMoneySetActiveTrue(this, RepairCost);
        }
    }
    /// <summary>
    /// ShowBoughtVessel11 through ShowBoughtVessel14 all make the same call with the same four
    /// values.
    /// </summary>
    public void ShowBoughtVessel11() {
        MainMenuControl.control.VesselHasBoughtActiveTrue(playerVesselsOfcertainClass.vesselClass, currentVessel.vesselHealth, buttonType, index);
    }
    public void ShowBoughtVessel12() {
        MainMenuControl.control.VesselHasBoughtActiveTrue(playerVesselsOfcertainClass.vesselClass, currentVessel.vesselHealth, buttonType, index);
    }
    public void ShowBoughtVessel13() {
        MainMenuControl.control.VesselHasBoughtActiveTrue(playerVesselsOfcertainClass.vesselClass, currentVessel.vesselHealth, buttonType, index);
    }
    public void ShowBoughtVessel14() {
        MainMenuControl.control.VesselHasBoughtActiveTrue(playerVesselsOfcertainClass.vesselClass, currentVessel.vesselHealth, buttonType, index);
    }
    /// <summary>
    /// Same call as ShowInfo.
    /// </summary>
    public void ShowInfo8() {
        MainMenuControl.control.OpenVesselInfoPopup(playerVesselsOfcertainClass.vesselClass, currentVessel.vesselHealth, buttonType, index);
    }
    /// <summary>
    /// Both branches show the background; success hides the button and leaves 1 owed. A balance of
    /// 3 then allows three more paid calls, reaching 2, 1 and 0, before the popup appears.
    /// </summary>
    public void RepairVessel14() {
        if(RepairCost == 0) {
            RepairButton.SetActive(true);
            BgSprite.enabled = true;
        }
        if(mmc.playerData.dollars >= RepairCost) {
            RepairButton.SetActive(false);
            BgSprite.enabled = true;
            mmc.playerData.dollars -= RepairCost;
            currentVessel.vesselHealth = originhealth;
            heathSpriteTop.fillAmount = 1570f;
            RepairCost = 1;
            BgSprite.spriteName = "DemoWorker-Scene";
            mmc.SavePlayerData();
            mmc.UpdateOilAndMoneyLabel();
        }
        else {
            mmc.PopUpDontHaveEnoghtMoneySetActiveTrue(this, RepairCost);
        }
    }
    /// <summary>
    /// Success hides both and clears the cost, overriding the shown background set by the zero-cost
    /// block.
    /// </summary>
    public void RepairVessel15() {
        if(RepairCost == 0) {
            RepairButton.SetActive(false);
            BgSprite.enabled = true;
        }
        if(mmc.playerData.dollars >= RepairCost) {
            RepairButton.SetActive(false);
            BgSprite.enabled = false;
            mmc.playerData.dollars -= RepairCost;
            currentVessel.vesselHealth = originhealth;
            heathSpriteTop.fillAmount = 1749f;
            RepairCost = 0;
            BgSprite.spriteName = "In-Game";
            mmc.SavePlayerData();
            mmc.UpdateOilAndMoneyLabel();
        }
        else {
            mmc.PopUpDontHaveEnoghtMoneySetActiveTrue(this, RepairCost);
        }
    }
    /// <summary>
    /// Hides both the button and the background in every branch, and leaves 1 owed after paying.
    /// </summary>
    public void RepairVessel16() {
        if(RepairCost == 0) {
            RepairButton.SetActive(false);
            BgSprite.enabled = false;
        }
        if(mmc.playerData.dollars >= RepairCost) {
            RepairButton.SetActive(false);
            BgSprite.enabled = false;
            mmc.playerData.dollars -= RepairCost;
            currentVessel.vesselHealth = originhealth;
            heathSpriteTop.fillAmount = 874f;
            RepairCost = 1;
            BgSprite.spriteName = "UnderWaterExplosionEffect";
            mmc.SavePlayerData();
            mmc.UpdateOilAndMoneyLabel();
        }
        else {
            mmc.PopUpDontHaveEnoghtMoneySetActiveTrue(this, RepairCost);
        }
    }
    /// <summary>
    /// Success hides the button, shows the background and clears the cost, so the next call with a
    /// non-negative balance charges 0.
    /// </summary>
    public void RepairVessel17() {
        if(RepairCost == 0) {
            RepairButton.SetActive(false);
            BgSprite.enabled = false;
        }
        if(mmc.playerData.dollars >= RepairCost) {
            RepairButton.SetActive(false);
            BgSprite.enabled = true;
            mmc.playerData.dollars -= RepairCost;
            currentVessel.vesselHealth = originhealth;
            heathSpriteTop.fillAmount = 1763f;
            RepairCost = 0;
            BgSprite.spriteName = "GameSpeed2x";
            mmc.SavePlayerData();
            mmc.UpdateOilAndMoneyLabel();
        }
        else {
            mmc.PopUpDontHaveEnoghtMoneySetActiveTrue(this, RepairCost);
        }
    }
    /// <summary>
    /// ShowInfo9 and ShowInfo10 repeat ShowInfo.
    /// </summary>
    public void ShowInfo9() {
        MainMenuControl.control.OpenVesselInfoPopup(playerVesselsOfcertainClass.vesselClass, currentVessel.vesselHealth, buttonType, index);
    }
    public void ShowInfo10() {
        MainMenuControl.control.OpenVesselInfoPopup(playerVesselsOfcertainClass.vesselClass, currentVessel.vesselHealth, buttonType, index);
    }
    /// <summary>
    /// Same call as ShowBoughtVessel1.
    /// </summary>
    public void ShowBoughtVessel15() {
        MainMenuControl.control.VesselHasBoughtActiveTrue(playerVesselsOfcertainClass.vesselClass, currentVessel.vesselHealth, buttonType, index);
    }
    /// <summary>
    /// Success hides both and clears the cost. With the cost already 0, only a negative balance
    /// keeps the button shown by the zero-cost block, and that case also opens the shortage popup.
    /// </summary>
    public void RepairVessel18() {
        if(RepairCost == 0) {
            RepairButton.SetActive(true);
            BgSprite.enabled = false;
        }
        if(mmc.playerData.dollars >= RepairCost) {
            RepairButton.SetActive(false);
            BgSprite.enabled = false;
            mmc.playerData.dollars -= RepairCost;
            currentVessel.vesselHealth = originhealth;
            heathSpriteTop.fillAmount = 1156f;
            RepairCost = 0;
            BgSprite.spriteName = "healthbar_big_filled";
            mmc.SavePlayerData();
            mmc.UpdateOilAndMoneyLabel();
        }
        else {
            mmc.PopUpDontHaveEnoghtMoneySetActiveTrue(this, RepairCost);
        }
    }
    /// <summary>
    /// ShowBoughtVessel16 through ShowBoughtVessel20 repeat ShowBoughtVessel1, each reading health
    /// at call time.
    /// </summary>
    public void ShowBoughtVessel16() {
        MainMenuControl.control.VesselHasBoughtActiveTrue(playerVesselsOfcertainClass.vesselClass, currentVessel.vesselHealth, buttonType, index);
    }
    public void ShowBoughtVessel17() {
        MainMenuControl.control.VesselHasBoughtActiveTrue(playerVesselsOfcertainClass.vesselClass, currentVessel.vesselHealth, buttonType, index);
    }
    public void ShowBoughtVessel18() {
        MainMenuControl.control.VesselHasBoughtActiveTrue(playerVesselsOfcertainClass.vesselClass, currentVessel.vesselHealth, buttonType, index);
    }
    public void ShowBoughtVessel19() {
        MainMenuControl.control.VesselHasBoughtActiveTrue(playerVesselsOfcertainClass.vesselClass, currentVessel.vesselHealth, buttonType, index);
    }
    /// <summary>
    /// Same call as ShowInfo.
    /// </summary>
    public void ShowInfo11() {
        MainMenuControl.control.OpenVesselInfoPopup(playerVesselsOfcertainClass.vesselClass, currentVessel.vesselHealth, buttonType, index);
    }
    /// <summary>
    /// The zero-cost block shows both; success hides both and clears the cost.
    /// </summary>
    public void RepairVessel19() {
        if(RepairCost == 0) {
            RepairButton.SetActive(true);
            BgSprite.enabled = true;
        }
        if(mmc.playerData.dollars >= RepairCost) {
            RepairButton.SetActive(false);
            BgSprite.enabled = false;
            mmc.playerData.dollars -= RepairCost;
            currentVessel.vesselHealth = originhealth;
            heathSpriteTop.fillAmount = 1622f;
            RepairCost = 0;
            BgSprite.spriteName = "qu-BO";
            mmc.SavePlayerData();
            mmc.UpdateOilAndMoneyLabel();
        }
        else {
            mmc.PopUpDontHaveEnoghtMoneySetActiveTrue(this, RepairCost);
        }
    }
    /// <summary>
    /// Like RepairVessel16, this hides both in every branch and leaves 1 owed after paying.
    /// </summary>
    public void RepairVessel20() {
        if(RepairCost == 0) {
            RepairButton.SetActive(false);
            BgSprite.enabled = false;
        }
        if(mmc.playerData.dollars >= RepairCost) {
            RepairButton.SetActive(false);
            BgSprite.enabled = false;
            mmc.playerData.dollars -= RepairCost;
            currentVessel.vesselHealth = originhealth;
            heathSpriteTop.fillAmount = 856f;
            RepairCost = 1;
            BgSprite.spriteName = "sv";
            mmc.SavePlayerData();
            mmc.UpdateOilAndMoneyLabel();
        }
        else {
            mmc.PopUpDontHaveEnoghtMoneySetActiveTrue(this, RepairCost);
        }
    }
    public void ShowBoughtVessel20() {
        MainMenuControl.control.VesselHasBoughtActiveTrue(playerVesselsOfcertainClass.vesselClass, currentVessel.vesselHealth, buttonType, index);
    }
    /// <summary>
    /// ShowInfo12 and ShowInfo13 repeat ShowInfo and pass the same four values.
    /// </summary>
    public void ShowInfo12() {
        MainMenuControl.control.OpenVesselInfoPopup(playerVesselsOfcertainClass.vesselClass, currentVessel.vesselHealth, buttonType, index);
    }
    public void ShowInfo13() {
        MainMenuControl.control.OpenVesselInfoPopup(playerVesselsOfcertainClass.vesselClass, currentVessel.vesselHealth, buttonType, index);
    }
}
