/*
 * Display data for message list entries. MessageItemData copies a server Message and sorts it into
 * the DRAW or RESOURCES tab by its first gift's item type. MessageGiftData parses one gift string
 * and sorts it the same way by gift kind.
 */
namespace rot.main.telvodexager {
    using System;
    using rot.net;
    using rot.net.model;
    using rot.main.view;
    using UnityEngine;
    using rot.utils;

    public class MessageItemData : WrapContentData {

        public int id;
        public long receiveTimeInSeconds;
        public string title;
        public string content;
        public string sender;
        public ItemInfo gift;
        public MessageTabType tabType;

        public MessageItemData() { }

        /// <summary>
        /// Requires at least one gift. Only the first gift is kept, and it decides the tab.
        /// </summary>
        public void MapValue(Message mess) {
            this.id = mess.id;
            this.receiveTimeInSeconds = mess.receiveTime();
            this.title = mess.title;
            this.content = mess.content;
            this.sender = mess.sender;
            this.gift = mess.gifts[0];
            this.tabType = GetTabType();
        }

        /// <summary>
        /// Draw-type rewards go to DRAW; every other item type goes to RESOURCES.
        /// </summary>
        private MessageTabType GetTabType() {
            MessageTabType tabType;
            ItemInfo.Type type = this.gift.type;
            switch (type) {
                case ItemInfo.Type.RandomCoupon:
                case ItemInfo.Type.RewardSelector:
                case ItemInfo.Type.Hero:
                case ItemInfo.Type.Equipment:
                case ItemInfo.Type.SocketGem:
                    tabType = MessageTabType.DRAW;
                    break;
                default:
                    tabType = MessageTabType.RESOURCES;
                    break;
            }
            return tabType;
        }
    }

    public class MessageGiftData : WrapContentData {

        public Message.Gift type;
        public int value;
        public int collectID;

        /// <summary>
        /// Parses "kind:value" with an optional third field, e.g. "Hero:1:37" gives type Hero,
        /// value 1 and collectID 37. An unknown kind or a non-numeric field throws.
        /// </summary>
        public MessageGiftData(string data) {
            DLog.Log(data);
            string[] split = data.Split(new char[] {
                ':'
            });
            this.type = (Message.Gift) Enum.Parse(typeof (Message.Gift), split[0]);
            this.value = int.Parse(split[1]);
            // Without a third field, collectID stays 0.
            if (split.Length > 2) {
                collectID = int.Parse(split[2]);
            }
        }

        public MessageTabType GetTabType() {
            MessageTabType tabType;
            Message.Gift gift = this.type;
            // Hero, Item and RandomCoupon gifts go to DRAW; the rest go to RESOURCES.
            switch (gift) {
                case Message.Gift.Hero:
                case Message.Gift.Item:
                case Message.Gift.RandomCoupon:
                    tabType = MessageTabType.DRAW;
                    break;
                default:
                    tabType = MessageTabType.RESOURCES;
                    break;
            }
            return tabType;
        }
    }
}
