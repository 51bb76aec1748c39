/*
 * Fills a multi-variant item slot from a UIGameThingInfo. SetInfo picks one variant by item type,
 * with the resource variant as the fallback, and runs that variant's own setter. SwtichType then
 * activates only the chosen variant's root, and SetInfoBase applies the icon, frame and quantity
 * that all variants share. The isFragment flag splits the work: for fragments the shared icon is
 * hidden and the frame is left alone, while the normal variant shows its own fragment icon and
 * recolours its root sprite.
 */
using System;
using UnityEngine;
using net.velmevel.proto;

[Serializable]
public class UIItemGeneric
{
    [Serializable]
    public class Base
    {
        public GameObject root;
        public Transform iconItem;
        public UILabel labelQuantity;
        public Transform frameIcon;
    }

    [Serializable]
    public class Normal : Base
    {
        public Transform iconFlagMent;
    }

    [Serializable]
    public class Stone : Base
    {
        public Transform iconUnitType;
    }

    [Serializable]
    public class Hero : Base
    {
        public Transform iconUnitType;
    }

    [Serializable]
    public class Rune : Base
    {
        public StarRating stars;
        public UIRuneSlot iconSlot;
    }

    [Serializable]
    public class Chest : Base
    {
    }

    /// <summary>
    /// Variant used for any item type that has no case of its own in SetInfo.
    /// </summary>
    public Base itemResource;
    public Normal itemNormal;
    public Stone itemStone;
    public Hero itemHero;
    public Rune itemRune;
    public Chest itemChest;

    public void SetInfo(UIGameThingInfo info)
    {
        Base b = null;
        switch (info.itemType)
        {
            case UIItemType.Stone:
                b = itemStone;
                SetInfoStone(info);
                break;
            case UIItemType.Hero:
                b = itemHero;
                SetInfoHero(info);
                break;
            case UIItemType.Rune:
                b = itemRune;
                SetInfoRune(info);
                break;
            case UIItemType.Chest:
                b = itemChest;
                SetInfoChest(info);
                break;
            case UIItemType.Item:
                b = itemNormal;
                SetInfoNormal(info);
                break;
            default:
                b = itemResource;
                break;
        }


        // If the chosen variant field is null, the visibility switch and the shared setup are both
        // skipped; the type-specific setter has already run by then.
        if (b != null)
        {
            SwtichType(b);
            SetInfoBase(b, info);
        }
    }

    /// <summary>
    /// Activates the given variant's root and deactivates the other five, comparing by reference,
    /// so one layout shows at a time.
    /// </summary>
    void SwtichType(Base itemBase)
    {
        Base[] itemShows = {
            this.itemNormal,
            this.itemStone,
            this.itemHero,
            this.itemRune,
            this.itemChest,
            this.itemResource,
        };

        foreach (var item in itemShows)
        {
            NGUITools.SetActive(item.root, item == itemBase);
        }
    }

    void SetInfoBase(Base itemBase, UIGameThingInfo info)
    {
        if (itemBase.iconItem != null)
        {
            // Fragments get their picture through the normal variant's fragment icon, so the
            // shared icon is neither loaded nor shown for them.
            if (!info.isFragment)
            {
                UIUtility.SetImage(itemBase.iconItem, info.icon);
            }

            NGUITools.SetActive(itemBase.iconItem.gameObject, !info.isFragment);
        }

        // Frame sprite and tint both come from colorRank; fragments skip this because
        // SetInfoNormal restyles the root sprite for them instead.
        if (itemBase.frameIcon != null && !info.isFragment)
        {
            UISprite sp = itemBase.frameIcon.GetComponent<UISprite>();
            if (sp != null)
            {
                sp.spriteName = UIUtility.GetItemFrameIcon(info.colorRank);
                sp.color = UIUtility.GetItemFragmentColor(info.colorRank);
            }
        }

        if (itemBase.labelQuantity != null)
        {
            // The quantity shows only for stacks above one: a count of 3 displays "3", while a
            // count of 1 or 0 hides the label.
            if (info.count > 1)
            {
                NGUITools.SetActive(itemBase.labelQuantity.gameObject, true);
                itemBase.labelQuantity.text = info.count.ToString();
            }
            else
            {
                NGUITools.SetActive(itemBase.labelQuantity.gameObject, false);
            }
        }
    }

    void SetInfoNormal(UIGameThingInfo info)
    {
        // Mirrors the shared icon logic in SetInfoBase: this icon is loaded and shown only for
        // fragments.
        if (itemNormal.iconFlagMent != null)
        {
            if (info.isFragment)
            {
                UIUtility.SetImage(itemNormal.iconFlagMent, info.icon);
            }

            NGUITools.SetActive(itemNormal.iconFlagMent.gameObject, info.isFragment);
        }

        // For fragments the root's own sprite becomes the fragment background for the item's
        // colorRank, tinted with the same rank colour.
        if (itemNormal.root != null && info.isFragment)
        {
            UISprite sp = itemNormal.root.GetComponent<UISprite>();
            if (sp != null)
            {
                sp.spriteName = UIUtility.GetItemFragmentIcon(info.colorRank);
                sp.color = UIUtility.GetItemFragmentColor(info.colorRank);
            }
        }
    }

    void SetInfoStone(UIGameThingInfo info)
    {
        // Stone and hero slots hide their unit-type marker on every call; nothing in this class
        // shows it again.
        if (itemStone.iconUnitType != null)
        {
            NGUITools.SetActive(itemStone.iconUnitType.gameObject, false);
        }
    }

    void SetInfoHero(UIGameThingInfo info)
    {
        if (itemHero.iconUnitType != null)
        {
            NGUITools.SetActive(itemHero.iconUnitType.gameObject, false);
        }
    }

    void SetInfoChest(UIGameThingInfo info)
    {

    }

    void SetInfoRune(UIGameThingInfo info)
    {
        // Without runeInfo the slot keeps its previous stars and slot values and receives only the
        // shared setup.
        if (info.runeInfo == null)
        {
            return;
        }

        if (itemRune.stars != null)
        {
            itemRune.stars.SetStars(info.runeInfo.rating);
        }

        if (itemRune.iconSlot != null)
        {
            itemRune.iconSlot.slot = info.runeInfo.slotIndex;
            itemRune.iconSlot.stats = info.runeInfo.progNumber;
        }

        // Tints the icon's UITexture with the rune frame colour; SetInfoBase runs afterwards and
        // sets the image on the same object.
        if (itemRune.iconItem != null)
        {
            UITexture ut = itemRune.iconItem.GetComponent<UITexture>();

            ut.color = info.runeInfo.frameColor;
        }
    }
}
