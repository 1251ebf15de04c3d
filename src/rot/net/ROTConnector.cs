/*
 * Wraps a SmartFox connection on top of Connector. Entry points such as GuestLogin, the two
 * read-data calls and the nine-argument Login copy credentials and mode strings into private
 * fields. The parameterless Login then packs those fields into an SFSObject and sends a
 * LoginRequest, but only after a connection event has set connectionSuccess. reconnect replaces
 * the SmartFox client with a new one that has its own listeners, and logs in again with
 * isReconnection set. Connection events and losses keep connectionSuccess current, and ping
 * results become chat preview messages. Each Send-prefixed method builds or takes a request object
 * and passes it to SendExtensionRequest.
 */
using System;
using Sfs2X.Requests;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Core;
using Sfs2X;
using nFury.Utils.Core;
using Sfs2X.Util;
using rot.main.telvodexager;
using rot.net.model.send;
using Assets.Scripts.net;
using UnityEngine;
using Barebones.Networking;

namespace rot.net
{

    public class ROTConnector : Connector
    {
        /// <summary>
        /// Set by HandleOnConnectionEvent and by the CONNECTION listener in reconnect, and cleared
        /// when the connection is lost. While it is false, Login logs a message and sends nothing.
        /// </summary>
        bool connectionSuccess;

        public bool overrideDefaultServer = true;


        /// <summary>
        /// Upper-cased and sent as the "permission" login key, so the default "standard" goes out
        /// as "STANDARD".
        /// </summary>
        public string profile = "standard";
        public float fetchServerTimeout = 5f;

        /// <summary>
        /// Sent as the "testCode" login key, not as the LoginRequest password, which Login always
        /// passes as string.Empty.
        /// </summary>
        string pwd = string.Empty;

        /// <summary>
        /// This field and the three strings below are optional login keys. Login omits a key while
        /// its field is null but still sends it when the field is an empty string, which is why the
        /// guest paths assign string.Empty instead of leaving null.
        /// </summary>
        string token;
        string socialNetwork;
        string userDataSource;
        /// <summary>
        /// Always sent as the boolean "userDataSourceSelected"; it stays false unless SetParams or
        /// the nine-argument Login sets it.
        /// </summary>
        bool userDataSourceSelected;



        /// <summary>
        /// Holds the name of an Action member rather than the enum value, and it starts as Login.
        /// The two ReadUserData entry points switch it to ReadUserData, and GuestLogin and the
        /// nine-argument Login reset it. SetParams and the two-argument Login leave it as it is, so
        /// it keeps whatever the last caller set.
        /// </summary>
        string action = Enum.GetName(typeof(Assets.Scripts.net.Action), Assets.Scripts.net.Action.Login);

        float timeFetch;

        /// <summary>
        /// When this is empty, Login uses SystemInfo.deviceUniqueIdentifier as the user name. Every
        /// entry point that takes a userName overwrites it. reconnect does not, so a reconnect logs
        /// in with whatever id the previous login used.
        /// </summary>
        [UnityEngine.HideInInspector]
        public string id = string.Empty;

        /// <summary>
        /// Holds a LoginMode name as a string. Guest is the default, and the social read path sets
        /// it to SocialNetwork.
        /// </summary>
        string loginMode = Enum.GetName(typeof(LoginMode), LoginMode.Guest);

        /// <summary>
        /// Sent as the "isReconnection" login key. reconnect sets it. refuseReconnect clears it,
        /// and so do the reconnect client's loss and login-error listeners. SetParams and the
        /// nine-argument Login overwrite it with their argument.
        /// </summary>
        public bool isReconnection;
        /// <summary>
        /// Starts as an empty string, not null, so Login sends the "reconnectUserId" key even
        /// before any reconnect, with an empty value. It is omitted only if a caller passes null to
        /// reconnect.
        /// </summary>
        string reconnectUserId = string.Empty;
        /// <summary>
        /// Subscribes the local handlers to the events exposed by Connector, once per instance, and
        /// then registers the SmartFox error message templates so that server error codes are
        /// reported with readable names.
        /// </summary>
        public ROTConnector() : base()
        {
            OnConnectionEvent += HandleOnConnectionEvent;
            OnLoginEvent += HandleOnLoginEvent;
            OnLoginErrorEvent += HandleOnLoginErrorEvent;
            OnConnectionLostEvent += HandleOnConnectionLostEvent;
            OnPingPongEvent += HandleOnPingpongEvent;
            setupErrorCodes();
        }


        /// <summary>
        /// Registers one message template with SFSErrorCodes for every value of ErrorCode. The
        /// template is the enum member's name followed by ": '{0}'", with the placeholder left for
        /// the error's parameter. For example, a member Foo with value 7 is registered for code 7
        /// as "Foo: '{0}'".
        /// </summary>
        void setupErrorCodes()
        {
            Array values = System.Enum.GetValues(typeof(ErrorCode));
            foreach (ErrorCode errorCode in values)
            {
                SFSErrorCodes.SetErrorMessage((int)errorCode, Enum.GetName(typeof(ErrorCode), errorCode) + ": '{0}'");
            }
        }


        /// <summary>
        /// Starts a fresh connection with a new SmartFox client. The client replaces the smartFox
        /// field, and the debug flag is carried over. Its own listeners are attached directly to
        /// this client, and it connects to the stored serverName and serverPort. Because the field
        /// is replaced, later calls such as SmartFoxToken and EnableLagMonitor act on this new
        /// client.
        /// </summary>
        public void reconnect(string reconnectUserId)
        {
            DLog.Log("RECONNECT");
            isReconnection = true;
            this.reconnectUserId = reconnectUserId;
            smartFox = new SmartFox(debug);
            smartFox.AddEventListener(SFSEvent.CONNECTION, (evt) =>
             {
                 // Login is called whether or not the connection succeeded. Its own
                 // connectionSuccess check turns a failed connect into a log line instead of a
                 // request. Because isReconnection is already true at this point, the login
                 // message carries it together with the given reconnectUserId.
                 connectionSuccess = (bool)evt.Params["success"];
                 DLog.Log("ON CONNECTION, success: " + connectionSuccess);
                 Login();
             });
            smartFox.AddEventListener(SFSEvent.CONNECTION_LOST, (evt) =>
            {
                DLog.Log("CONNECTION LOST ON RECONNECT");
                // Both flags are cleared before the loss is forwarded to OnConnectionLost, so a
                // later Login neither sends on a dead client nor claims to be a reconnection.
                connectionSuccess = false;
                isReconnection = false;
                OnConnectionLost(evt);
            });
            smartFox.AddEventListener(SFSEvent.LOGIN, (evt) =>
            {
                DLog.Log("LOGIN ON RECONNECT");
                // RegisterEvent is called only once the reconnect login succeeds, not when the
                // connection opens.
                RegisterEvent();
            });
            smartFox.AddEventListener(SFSEvent.LOGIN_ERROR, (evt) =>
            {
                DLog.Log("LOGIN ERROR ON RECONNECT");
                isReconnection = false;

                // Joins the error code and message with a space, so code 2 with message "Bad"
                // becomes "2 Bad". That string is stored under the "reason" key, the key a
                // CONNECTION_LOST event carries, so OnConnectionLost can read a login failure the
                // same way it reads a dropped connection.
                evt.Params["reason"] = evt.Params["errorCode"] + " " + evt.Params["errorMessage"];
                OnConnectionLost(evt);
            });
            // Depends on serverName and serverPort having been set beforehand, for example by
            // Connect(serverName, port).
            smartFox.Connect(this.serverName, this.serverPort);
        }

        /// <summary>
        /// Only clears the flag, so the next login message reports that it is not a reconnection.
        /// The client created by reconnect is left as it is.
        /// </summary>
        public void refuseReconnect()
        {
            this.isReconnection = false;

        }

        /// <summary>
        /// Stores the address in the fields that reconnect reads later, then opens the connection
        /// through the parameterless Connect.
        /// </summary>
        public void Connect(String serverName, int port)
        {
            this.serverName = serverName;
            this.serverPort = port;
            Connect();
        }

        /// <summary>
        /// Builds the login parameter object from the current field values and sends it as a system
        /// LoginRequest to the zone. It does nothing beyond logging until a connection has
        /// succeeded. It is reached directly, through the entry points that set fields first, or
        /// from the reconnect listener.
        /// </summary>
        public void Login()
        {
            if (connectionSuccess)
            {
                ISFSObject p = new SFSObject();
                // Sends the Unity RuntimePlatform name as text, for example "Android".
                p.PutUtfString("platform", UnityEngine.Application.platform.ToString());

                p.PutUtfString("action", action);

                p.PutUtfString("permission", profile.ToUpper());

                p.PutUtfString("testCode", pwd);
                // The build version always comes from the build configuration asset. The
                // buildVersion parameters of SetParams and the nine-argument Login play no part
                // here.
                p.PutUtfString("buildVersion", ScriptableObjectData.buildConfigTool.bundleVersion);

                // The check is against null only. GuestLogin sets token to an empty string, so a
                // guest login still sends an empty "token" key.
                if (token != null)
                {
                    p.PutUtfString("token", token);
                }
                if (socialNetwork != null)
                {
                    p.PutUtfString("socialNetwork", socialNetwork);
                }
                if (loginMode != null)
                {
                    p.PutUtfString("loginMode", loginMode);
                }

                if (userDataSource != null)
                {
                    p.PutUtfString("userDataSource", userDataSource);
                }

                p.PutBool("userDataSourceSelected", userDataSourceSelected);

                DLog.Log("IS RECONNECTION: " + this.isReconnection);
                p.PutBool("isReconnection", this.isReconnection);

                if (reconnectUserId != null)
                {
                    p.PutUtfString("reconnectUserId", reconnectUserId);
                }

                // Compares id against string.Empty. An empty id sends the device identifier, and
                // an id of "abc" sends "abc".
                string userId = this.id == string.Empty ? UnityEngine.SystemInfo.deviceUniqueIdentifier : this.id;
                // The LoginRequest password is always empty. The password the caller supplied
                // travels inside the parameters as "testCode".
                SendSystemRequest(new LoginRequest(userId, string.Empty, zone, p));

                Service.Get<nFury.Utils.Diagnostics.Logger>().DebugFormat("Do Login");
            }
            else
            {
                DLog.Log("Connection is unsuccessful, cannot login");
            }
        }

        /// <summary>
        /// Switches the session to a social-network ReadUserData request and sends it at once.
        /// userDataSource is set to an empty string, so its key is sent empty, and
        /// userDataSourceSelected is reset. isReconnection and reconnectUserId are left as they
        /// were and go out unchanged.
        /// </summary>
        public void ReadSocialUserDataOutGame(string userName, string password, SocialNetwork social, string accessToken)
        {
            this.id = userName;
            this.pwd = password;
            this.socialNetwork = social.ToString();
            userDataSource = string.Empty;
            userDataSourceSelected = false;
            this.token = accessToken;
            this.loginMode = LoginMode.SocialNetwork.ToString();
            this.action = Enum.GetName(typeof(Assets.Scripts.net.Action), Assets.Scripts.net.Action.ReadUserData);
            DLog.Log("Read User Data out game: username: " + userName + " social: " + social);
            Login();
        }


        /// <summary>
        /// The guest version of the read-data request: it sets an empty social network and Guest
        /// mode, then sends. Unlike GuestLogin, it does not touch token, so a token set earlier is
        /// still included.
        /// </summary>
        public void ReadGuestUserDataOutGame(string userName, string password)
        {
            this.id = userName;
            this.pwd = password;
            this.socialNetwork = string.Empty;
            userDataSource = string.Empty;
            userDataSourceSelected = false;
            this.loginMode = LoginMode.Guest.ToString();
            this.action = Enum.GetName(typeof(Assets.Scripts.net.Action), Assets.Scripts.net.Action.ReadUserData);
            Login();
        }

        /// <summary>
        /// Updates only the user name and the password sent as "testCode". Action, mode, token and
        /// the other fields keep their last values.
        /// </summary>
        public void Login(string userName, string password)
        {
            this.id = userName;
            this.pwd = password;
            Login();
        }

        // lag monitor
        public void EnableLagMonitor(int interval, int queueSize)
        {
            //enable lagmonitor
            this.smartFox.EnableLagMonitor(true, interval, queueSize);
            DLog.Log("enable");
        }


        // The session token of the current connection, for the web pages that sign in with it.
        public string SmartFoxToken()
        {
            // Reads the session token from whichever SmartFox client is current, which after
            // reconnect is the client that reconnect created.
            return smartFox.SessionToken;
        }

        /// <summary>
        /// Resets every mode field to a plain guest login with the Login action. Token and
        /// socialNetwork become empty strings, so their keys are still sent. isReconnection and
        /// reconnectUserId are not reset here.
        /// </summary>
        public void GuestLogin(string userName, string password)
        {
            this.token = string.Empty;
            this.socialNetwork = string.Empty;
            this.loginMode = LoginMode.Guest.ToString();
            userDataSource = string.Empty;
            userDataSourceSelected = false;
            this.action = Enum.GetName(typeof(Assets.Scripts.net.Action), Assets.Scripts.net.Action.Login);

            Login(userName, password);
        }

        /// <summary>
        /// Copies the session fields, forces the action back to Login, and then delegates to
        /// Login(username, password) to set the id and password and send. A null token,
        /// socialNetwork, loginMode or userDataSource makes Login drop that key.
        /// </summary>
        public void Login(string username, string password, string buildVersion, string token, string socialNetwork, string loginMode, string userDataSource, bool userDataSourceSelected, bool isReconnection)
        {
            this.token = token;
            this.socialNetwork = socialNetwork;
            this.loginMode = loginMode;
            this.userDataSource = userDataSource;
            this.userDataSourceSelected = userDataSourceSelected;
            this.action = Enum.GetName(typeof(Assets.Scripts.net.Action), Assets.Scripts.net.Action.Login);
            this.isReconnection = isReconnection;
            Login(username, password);
        }

        /// <summary>
        /// Stores the same fields as the nine-argument Login without sending anything and without
        /// touching action. A later Login() sends them with whatever action is already set.
        /// </summary>
        public void SetParams(string username, string password, string buildVersion, string token, string socialNetwork, string loginMode, string userDataSource, bool userDataSourceSelected, bool isReconnection)
        {
            this.id = username;
            this.pwd = password;
            this.token = token;
            this.socialNetwork = socialNetwork;
            this.loginMode = loginMode;
            this.userDataSource = userDataSource;
            this.userDataSourceSelected = userDataSourceSelected;
            this.isReconnection = isReconnection;
        }


        /// <summary>
        /// Joins a fixed room through a SmartFox system JoinRoomRequest. This differs from
        /// SendJoinRoomRequest, which goes through the extension request path.
        /// </summary>
        public void DoJoinRoom()
        {
            JoinRoomRequest request = new JoinRoomRequest("rot.room.test");
            SendSystemRequest(request);
        }


        private void HandleOnConnectionLostEvent(string error)
        {
            // Clearing the flag makes any Login attempted after a drop log "cannot login" instead
            // of sending on the lost connection.
            connectionSuccess = false;
        }

        private void HandleOnPingpongEvent(int lagValue)
        {
            // Wraps the lag in color markup for the chat preview, so a lag of 42 gives
            // "[FD0000]Ping: 42ms[-]". The message is then dispatched through SignalManager with
            // previewing set to DISABLE.
            var pingPong = string.Format("[FD0000]Ping: {0}ms[-]", lagValue);
            PublicMessageObject publicMsg = new PublicMessageObject();
            publicMsg.message = pingPong;
            publicMsg.publicMessagePreviewType = PublicMessagePreviewType.DISABLE;
            Service.Get<SignalManager>().showChatPreviewSignal.Dispatch(publicMsg);
        }

        private void HandleOnConnectionEvent(bool success)
        {
            // Mirrors the connection result into the flag that Login checks.
            connectionSuccess = success;
        }

        private void HandleOnLoginEvent(User user, ISFSObject data)
        {
            // Only logs; after a login through this path, no other state here changes.
            Service.Get<nFury.Utils.Diagnostics.Logger>().DebugFormat("login ok");
        }

        private void HandleOnLoginErrorEvent(int errorCode, string errorMsg)
        {
            // Only logs the code and message. connectionSuccess is untouched, so Login can be
            // retried on the same connection.
            Service.Get<nFury.Utils.Diagnostics.Logger>().DebugFormat("login error {0} {1}", errorCode, errorMsg);
        }

        public void SendScenarioStartBattle(int scenarioId, string selectedFriendId, int selectedTeamId)
        {
            // The command id marks this as a normal scenario start. SendScenarioEliteStartRequest
            // builds the same request type with the elite command id.
            SendScenarioStartBattle param = new SendScenarioStartBattle(CmdId.SCENARIO_START_BATTLE, scenarioId, selectedFriendId, selectedTeamId);
            this.SendExtensionRequest(param);
        }

        public void SendScenarioEndBattle(SendScenarioBattleEndObject battleEndObj)
        {
            // Shares the SendScenarioEndBattle type with the elite variant; only the command id
            // differs.
            SendScenarioEndBattle param = new SendScenarioEndBattle(CmdId.SCENARIO_END_BATTLE, battleEndObj);
            this.SendExtensionRequest(param);
        }

        public void SendScenarioEliteStartRequest(int scenarioId, string selectedFriendId, int selectedTeamId)
        {
            // Uses the same parameters as a normal start; the server tells the two apart only by
            // SCENARIO_ELITE_START_BATTLE.
            SendScenarioStartBattle param = new SendScenarioStartBattle(CmdId.SCENARIO_ELITE_START_BATTLE, scenarioId, selectedFriendId, selectedTeamId);
            this.SendExtensionRequest(param);
        }

        public void SendScenarioEliteEndRequest(SendScenarioBattleEndObject battleEndObj)
        {
            DLog.Log("in RotConnector: send elite end request");
            // Sends the same end-of-battle payload as SendScenarioEndBattle, tagged with the elite
            // command id.
            SendScenarioEndBattle param = new SendScenarioEndBattle(CmdId.SCENARIO_ELITE_END_BATTLE, battleEndObj);
            this.SendExtensionRequest(param);
        }

        public void SendUsingRaidTicketRequest(SendUsingRaidTicketObject raidTicketObj)
        {
            DLog.Log("on rotConnector: send Using raid ticket request");
            // The command name comes from the caller's object through CmdIdName rather than a
            // fixed CmdId, so the caller decides which command is sent.
            SendUsingRaidTicket param = new SendUsingRaidTicket(raidTicketObj.CmdIdName, raidTicketObj.scenarioId);
            this.SendExtensionRequest(param);
        }

        public void SendUsingMultipleRaidTicketRequest(SendUsingMultipleRaidTicketObject obj)
        {
            // Like the single raid ticket request, it takes the command name from the object, and
            // it adds a count.
            SendUsingMultipleRaidTicket param = new SendUsingMultipleRaidTicket(obj.CmdIdName, obj.scenarioId, obj.count);
            SendExtensionRequest(param);
        }

        public void SendSyvotoMessage(string message)
        {
            DLog.Log("in RotConnector: about to send message");
            // Sends a free-form test message under the SYVOTO_TEST command.
            SendSyvotoTestData param = new SendSyvotoTestData(CmdId.SYVOTO_TEST, message);
            this.SendExtensionRequest(param);
        }

        public void SendScenarioRevive(string battleId)
        {
            SendScenarioRevive param = new SendScenarioRevive(CmdId.SCENARIO_REVIVE, battleId);
            this.SendExtensionRequest(param);
        }


        public void SendDownloadRequest(string configName)
        {
            // The config name is passed through as given, and the request goes under
            // DOWNLOAD_CONFIG.
            SendDownloadConfig param = new SendDownloadConfig(CmdId.DOWNLOAD_CONFIG, configName);
            this.SendExtensionRequest(param);
        }

        public void SendHeroAddRequest(int collectedHeroId, int positionToAdd, int teamToAdd)
        {
            // The hero id, slot position and team number are passed to the request in that order.
            SendHeroAdd param = new SendHeroAdd(CmdId.HERO_ADD, collectedHeroId, positionToAdd, teamToAdd);
            SendExtensionRequest(param);
        }

        public void SendHeroDismissRequest(SendHeroDismissObject heroDismissObj)
        {
            SendHeroDismiss param = new SendHeroDismiss(CmdId.HERO_DISMISS, heroDismissObj);
            SendExtensionRequest(param);
        }

        public void SendHeroSwitchRequest(SendHeroSwitchObject heroSwitchObj)
        {
            SendHeroSwitch param = new SendHeroSwitch(CmdId.HERO_SWITCH, heroSwitchObj);
            SendExtensionRequest(param);
        }

        public void SendHeroUpdateTeamRequest(int[] collectedHeroIds, int teamToUpdate)
        {
            // The whole hero id array is sent together with the team number it should replace.
            SendHeroUpdateTeam param = new SendHeroUpdateTeam(CmdId.HERO_UPDATE_TEAM, collectedHeroIds, teamToUpdate);
            SendExtensionRequest(param);
        }

        public void SendSellHeroRequest(int[] collectedHeroIds)
        {
            // This constructor takes the command as the enum member's name string
            // (CmdId.HERO_SELL.ToString()), not as a CmdId value like the scenario requests.
            SendSellHero param = new SendSellHero(CmdId.HERO_SELL.ToString(), collectedHeroIds);
            SendExtensionRequest(param);
        }

        public void SendCombineHeroRequest(int[] collectedHeroIds)
        {
            // The command name goes first here, as with selling.
            SendCombineHero param = new SendCombineHero(CmdId.HERO_COMBINE.ToString(), collectedHeroIds);
            SendExtensionRequest(param);
        }

        /// <summary>
        /// The caller builds the whole request; this method only forwards it.
        /// </summary>
        public void SendHeroUnequipItem(SendHeroUnequipItem param)
        {
            SendExtensionRequest(param);
        }

        public void SendHeroEquipItem(SendHeroEquipItem param)
        {
            SendExtensionRequest(param);
        }

        public void SendHeroUpgradeRequest(int collectedHeroId, int[] materialCollectedHeroIds)
        {
            // Here the command name comes last, after the hero id and the material hero ids.
            SendHeroUpgrade param = new SendHeroUpgrade(collectedHeroId, materialCollectedHeroIds, CmdId.HERO_UPGRADE.ToString());
            SendExtensionRequest(param);
        }


        public void SendTeamSelectRequest(int teamId)
        {
            // Takes the team id first and the command name string second.
            SendTeamSelect param = new SendTeamSelect(teamId, CmdId.TEAM_SELECT.ToString());
            SendExtensionRequest(param);
        }

        public void SendEquipmentSellRequest(int[] collectedEquipmentIds)
        {
            // No command id is passed; the request type supplies everything itself.
            SendEquipmentSell request = new SendEquipmentSell(collectedEquipmentIds);
            SendExtensionRequest(request);
        }

        public void SendGetSwitchMates()
        {
            // SWITCH_MATES is passed as a name string; this request carries no other data.
            SendSwitchMates request = new SendSwitchMates(CmdId.SWITCH_MATES.ToString());
            SendExtensionRequest(request);
        }

        // Tower
        public void SendTowerStart(SendTowerStart send)
        {
            SendExtensionRequest(send);
        }

        public void SendTowerEndRequest(bool result, string battleId, int elapsedFrames)
        {
            // The argument order is result, battle id, elapsed frames, the same as for the pvp end
            // request.
            SendTowerEnd sendTowerEnd = new SendTowerEnd(result, battleId, elapsedFrames);
            SendExtensionRequest(sendTowerEnd);
        }

        public void SendTowerAcquireHeroRequest(int towerId)
        {
            // Identifies the tower by its id only.
            SendTowerAcquireHero sendTowerAcquireHero = new SendTowerAcquireHero(towerId);
            SendExtensionRequest(sendTowerAcquireHero);
        }


        // Pvp
        public void SendPvpFindOpponentRequest()
        {
            // This request carries no parameters.
            var send = new SendPvpFindOpponents();
            SendExtensionRequest(send);
        }

        public void SendPvpStartRequest(string opponentId)
        {
            // The opponent is chosen by id, presumably one returned after a find-opponent request.
            var send = new SendPvpStart(opponentId);
            SendExtensionRequest(send);
        }

        public void SendPvpEndRequest(bool result, string battleId, int elapsedFrames)
        {
            // Takes result, battle id and frame count in the same order as the tower end request.
            var send = new SendPvpEnd(result, battleId, elapsedFrames);
            SendExtensionRequest(send);
        }

        public void SendUpdateFormationIdRequest(SendChangeFormation send)
        {
            // The formation change is built by the caller and forwarded unchanged.
            SendExtensionRequest(send);
        }

        // Leader Board
        public void SendGetLeaderBoardRequest()
        {
            // Requests the leaderboard with an empty request object.
            var send = new SendGetLeaderBoard();
            SendExtensionRequest(send);
        }

        // message 
        public void SendReadMessageRequest(int messageId, string chosenRewardId)
        {
            // Marks a message as read and passes the caller's chosen reward id with it.
            var send = new SendReadMessage(messageId, chosenRewardId);
            SendExtensionRequest(send);
        }

        // achievement
        public void SendAchievementUpdateMetricRequest(int metricId, int value)
        {
            // Sends a raw metric value for the given metric id; any validation is left to the
            // request object or the server.
            var send = new SendAchievementUpdateMetric(metricId, value);
            SendExtensionRequest(send);
        }

        public void SendAchievementClaimRequest(int achievementId)
        {
            // Claims one achievement by id.
            var send = new SendAchievementClaim(achievementId);
            SendExtensionRequest(send);
        }

        // merchant
        public void SendMerchantBuyItemRequest(int itemId)
        {
            // The merchant purchase is identified by item id alone.
            var data = new SendMerchantBuyItemData(itemId);
            SendExtensionRequest(data);
        }

        // shop
        public void SendChestShopBuyRequest(ChestShopBuyRequestData data)
        {
            // Wraps the caller's ChestShopBuyRequestData in the send type before forwarding.
            var send = new SendChestShopBuyData(data);
            SendExtensionRequest(send);
        }


        /// <summary>
        /// Starts mining with a request object the caller has already filled in.
        /// </summary>
        public void SendMiningStartRequest(SendMiningStart send)
        {
            SendExtensionRequest(send);
        }

        public void SendMiningClaimRewardRequest(int mineId)
        {
            // Claims a mine's reward by mine id.
            var send = new SendMiningClaimReward(mineId);
            SendExtensionRequest(send);
        }

        public void SendSearchTargetMineRequest()
        {
            // Asks for an attack target mine; the request has no fields.
            var send = new SendSearchTargetMine();
            SendExtensionRequest(send);
        }

        public void SendMineStartAttackRequest(string sessionId)
        {
            // The attack is keyed by a session id string, not a mine id.
            var send = new SendMineStartAttack(sessionId);
            SendExtensionRequest(send);
        }

        public void SendMineEndAttackRequest(string battleId, bool result, int elapsedFrames)
        {
            // The order differs from the tower and pvp end requests: battle id first, then result,
            // then elapsed frames.
            var send = new SendMineEndAttack(battleId, result, elapsedFrames);
            SendExtensionRequest(send);
        }

        public void SendMiningFinishUpdateTeamMemberRequest(int mineId, int[] teamMembers)
        {
            // Sends the mine id together with the full array of team member ids.
            var send = new SendMiningFinishUpdateTeamMember(mineId, teamMembers);
            SendExtensionRequest(send);
        }

        public void SendMiningReadDefenseRecordRequest(int recordId)
        {
            // Reads one defense record by its id.
            var send = new SendMiningReadDefenseRecord(recordId);
            SendExtensionRequest(send);
        }

        // shop 
        public void SendBuyItemRequest(SendBuyItem send)
        {
            // A second shop path; the caller builds the SendBuyItem request.
            SendExtensionRequest(send);
        }

        // tutorial
        public void SendTutorialSelectLeaderRequest(int configHeroId)
        {
            // Picks the tutorial leader by its configured hero id.
            var send = new SendTutorialSelectLeader(configHeroId);
            SendExtensionRequest(send);
        }

        public void SendTutorialUpdateProgressRequest(int step)
        {
            // Reports the tutorial step the player has reached.
            var send = new SendTutorialUpdateProgress(step);
            SendExtensionRequest(send);
        }

        public void SendTutorialPrepareDataRequest(int step)
        {
            // Uses the same step number as the progress update, but sends a different request
            // type.
            var send = new SendTutorialPrepareData(step);
            SendExtensionRequest(send);
        }

        // friend request
        public void SendFriendRequest(string toUserId)
        {
            // Sends a friend request to the target user id.
            var send = new SendFriendRequest(toUserId);
            SendExtensionRequest(send);
        }

        public void SendResponseFriendRequest(bool accept, string fromUserId)
        {
            // The accept flag comes before the requesting user's id.
            var send = new SendResposeFriendRequest(accept, fromUserId);
            SendExtensionRequest(send);
        }

        public void SendUnfriendRequest(string friendId)
        {
            // Removes a friend by id.
            var send = new SendUnfriend(friendId);
            SendExtensionRequest(send);
        }

        public void SendCloverTo(string friendId)
        {
            // Sends a clover to one friend per call.
            var send = new SendClover(friendId);
            SendExtensionRequest(send);
        }
        public void SendSuggestFriendRequest()
        {
            // Asks for friend suggestions with an empty request.
            var send = new SendSuggestFriend();
            SendExtensionRequest(send);
        }

        public void SendSearchUserRequest(string displayName)
        {
            // Searches by display name, not by user id.
            var send = new SendSearchUser(displayName);
            SendExtensionRequest(send);
        }

        public void SendReadUserDetailInfoRequest(string userId)
        {
            // Looks up one user's details by id.
            var send = new SendReadUserDetailInfo(userId);
            SendExtensionRequest(send);
        }

        public void SendReadHeroBookRequest(int[] configHeroIds)
        {
            // Sends the array of configured hero ids to read from the hero book.
            var send = new SendReadHeroBook(configHeroIds);
            SendExtensionRequest(send);
        }

        public void SendClaimLevelUpGiftEventRequest(int giftId)
        {
            // Each gift claim in this group sends only the gift id, wrapped in its own request
            // type.
            var send = new SendClaimLevelUpGiftEvent(giftId);
            SendExtensionRequest(send);
        }

        public void SendClaimNewbieGiftRequest(int giftId)
        {
            var send = new SendClaimNewbieGift(giftId);
            SendExtensionRequest(send);
        }

        public void SendClaimCheckInGiftRequest(int giftId)
        {
            var send = new SendClaimCheckInGift(giftId);
            SendExtensionRequest(send);
        }

        public void SendClaimFreeKeyRequest()
        {
            // Claims the free key with no parameters.
            var send = new SendClaimFreeKey();
            SendExtensionRequest(send);
        }

        public void SendChangeDisplayNameRequest(string newName)
        {
            // The new name is passed through as given, with no checks in this method.
            var send = new SendChangeDisplayName(newName);
            SendExtensionRequest(send);
        }

        public void SendJoinRoomRequest(string roomToJoin, string roomToLeave = null)
        {
            // roomToLeave defaults to null, so calling with one argument only joins a room. This
            // goes through the extension path, unlike DoJoinRoom.
            var send = new SendJoinRoom(roomToJoin, roomToLeave);
            SendExtensionRequest(send);

        }

        public void SendLeaveRoomRequest(string roomToLeave)
        {
            // Leaves a room by name through the extension path.
            var send = new SendLeaveRoom(roomToLeave);
            SendExtensionRequest(send);
        }

        public void SendPublicMessageRequest(SendPublicMessage send)
        {
            SendExtensionRequest(send);
        }

        public void SendRoomListRequest()
        {
            // Requests the room list with no parameters.
            var send = new SendRoomList();
            SendExtensionRequest(send);
        }

        public void SendEquipmentEnhanceRequest(int collectEquipmentId)
        {
            // The enhance and rank-up requests below each take a single collected item or hero id.
            var send = new SendEquipmentEnhance(collectEquipmentId);
            SendExtensionRequest(send);
        }

        public void SendHeroRankUpRequest(int collectHeroId)
        {
            var send = new SendHeroRankUp(collectHeroId);
            SendExtensionRequest(send);
        }

        public void SendEquipmentRankUpRequest(int collectEquipmentId)
        {
            var send = new SendEquipmentRankUp(collectEquipmentId);
            SendExtensionRequest(send);
        }


        public void SendPvpEnhanceFormationRequest(int formationConfigId)
        {
            // Upgrades a pvp formation by its config id.
            var send = new SendPvpEnhanceFormation(formationConfigId);
            SendExtensionRequest(send);
        }

        public void SendResetCrusadeRequest()
        {
            // The crusade group resets, starts and ends by node, and opens treasure by node id;
            // reset takes no data.
            var send = new SendResetCrusade();
            SendExtensionRequest(send);
        }

        public void SendStartCrusadeRequest(int nodeId)
        {
            var send = new SendStartCrusade(nodeId);
            SendExtensionRequest(send);
        }

        public void SendEndCrusadeRequest(SendEndCrusade send)
        {
            // The end-of-crusade request is assembled by the caller.
            SendExtensionRequest(send);
        }

        public void SendOpenCrusadeTreasureRequest(int nodeId)
        {
            var send = new SendOpenCrusadeTreasure(nodeId);
            SendExtensionRequest(send);
        }

        public void SendUpdateQuestMetricRequest(SendUpdateQuestMetric send)
        {
            // Quest metric updates are built by the caller; reward claims below send only an id.
            SendExtensionRequest(send);
        }

        public void SendClaimQuestRewardRequest(int questId)
        {
            var send = new SendClaimQuestReward(questId);
            SendExtensionRequest(send);
        }

        public void SendClaimQuestSerialRewardRequest(int questSerialId)
        {
            var send = new SendClaimQuestSerialReward(questSerialId);
            // Claims the reward for a whole quest series by the series id.
            SendExtensionRequest(send);
        }

        public void SendRedeemGiftCodeRequest(string code)
        {
            var send = new SendRedeemGiftCode(code);
            // The gift code string is passed through as entered.
            SendExtensionRequest(send);
        }

        public void SendIapSuccessRequest(SendIapSuccess send)
        {
            // Forwards the caller-built in-app purchase success data without changes.
            SendExtensionRequest(send);
        }

        public void SendClaimMonthlyGemDailyRewardRequest()
        {
            var send = new SendClaimMonthlyGemDailyReward();
            // Claims the daily reward of the monthly gem offer; no parameters.
            SendExtensionRequest(send);
        }

        public void SendSlotMachineDoSpinRequest()
        {
            var send = new SendSlotMachineDoSpin();
            // None of the three slot machine requests here carries any data.
            SendExtensionRequest(send);
        }

        public void SendSlotMachineResetOngoingSessionRequest()
        {
            var send = new SendSlotMachineResetOngoingSession();
            SendExtensionRequest(send);
        }

        public void SendSlotMachinePeriodRequest()
        {
            var send = new SendSlotMachinePeriod();
            SendExtensionRequest(send);
        }

        public void SendDailyBossStartBattleRequest(SendDailyBossStartBattle send)
        {
            // The daily boss requests are built by the caller and forwarded as they are.
            SendExtensionRequest(send);
        }

        public void SendDailyBossEndBattleRequest(SendDailyBossEndBattle send)
        {
            SendExtensionRequest(send);
        }

        public void SendDailyBossReviveRequest(SendDailyBossRevive send)
        {
            SendExtensionRequest(send);
        }
        public void SendDefenseModeStartBattleRequest(SendDefenseModeStartBattle send)
        {
            // The defense mode start, end, kill and skill requests are all built by the caller and
            // only forwarded here.
            SendExtensionRequest(send);
        }
        public void SendDefenseModeEndBattleRequest(SendDefenseModeEndBattle send)
        {
            SendExtensionRequest(send);
        }
        public void SendDefenseModeKillMonsterRequest(SendDefenseModeKillMonster send)
        {
            SendExtensionRequest(send);
        }
        public void SendDefenseModeUseSkillRequest(SendDefenseModeUseSkill send)
        {
            SendExtensionRequest(send);
        }

        public void SendScrollSummoningRequest(int scrollCollectedId)
        {
            // Summons using one collected scroll, identified by its id.
            var send = new SendScrollSummoning(scrollCollectedId);
            SendExtensionRequest(send);
        }

        public void SendClaimScenarioStarChestRequest(int chestId)
        {
            // Claims a scenario star chest by chest id.
            var send = new SendClaimScenarioStarChest(chestId);
            SendExtensionRequest(send);
        }

        public void SendScenarioClearEventClaimRewardRequest(int rewardId)
        {
            // Claims a scenario clear event reward by reward id.
            var send = new SendScenarioClearEventClaimReward(rewardId);
            SendExtensionRequest(send);
        }


        public void SendGuildCreateRequest(SendGuildCreate send)
        {
            // Guild create and suggest requests come prebuilt from the caller; the simpler guild
            // calls below build their request from a single id or string.
            SendExtensionRequest(send);
        }

        public void SendGuildSuggestRequest(SendGuildSuggest send)
        {
            SendExtensionRequest(send);
        }

        public void SendGuildSearchRequest(string keyword)
        {
            // Searches guilds by a keyword string.
            SendExtensionRequest(new SendGuildSearch(keyword));
        }

        public void SendGuildNameCheckRequest(string name)
        {
            // Checks whether a guild name is usable before creation.
            SendExtensionRequest(new SendGuildNameCheck(name));
        }

        public void SendGuildSendJoiningRequest(int guildId)
        {
            // A join request addressed to a guild id, unlike SendJoinGuildRequest, which joins
            // directly.
            SendExtensionRequest(new SendGuildSendJoiningRequest(guildId));
        }

        public void SendCancelGuildJoiningRequest(string requestId)
        {
            // Cancelling and responding to a join request both use the request id string, not the
            // guild id.
            SendExtensionRequest(new SendCancelGuildJoining(requestId));
        }

        public void SendRespondGuildJoiningRequest(string requestId, bool accepted)
        {
            // The accept flag follows the request id.
            SendExtensionRequest(new SendRespondGuildJoining(requestId, accepted));
        }

        public void SendJoinGuildRequest(int guildId)
        {
            // Joins a guild directly by its id.
            SendExtensionRequest(new SendJoinGuild(guildId));
        }

        public void SendLeaveGuildRequest(SendLeaveGuild send)
        {
            SendExtensionRequest(send);
        }

        public void SendEditGuildInfoRequest(SendEditGuildInfo send)
        {
            SendExtensionRequest(send);
        }

        public void SendKickGuildMemberRequest(string memberUserIdToKick)
        {
            // Kicks a member by user id string.
            SendExtensionRequest(new SendKickGuildMember(memberUserIdToKick));
        }

        public void SendDisbandGuildRequest(SendDisbandGuild send)
        {
            SendExtensionRequest(send);
        }

        public void SendWriteGuildNoticeRequest(SendWriteGuildNotice send)
        {
            SendExtensionRequest(send);
        }

        public void SendPromoteGuildMemberRequest(SendPromoteGuildMember send)
        {
            SendExtensionRequest(send);
        }

        public void SendDonateGuildCoinRequest(int amount)
        {
            // Donates the given coin amount; the value is not checked here.
            var send = new SendDonateGuildCoin(amount);
            SendExtensionRequest(send);
        }

        public void SendLevelGuildUpRequest(SendLevelGuildUp send)
        {
            SendExtensionRequest(send);
        }

        public void SendCheckInGuildRequest(SendCheckInGuild send)
        {
            SendExtensionRequest(send);
        }

        public void SendRegisterHeroForHireRequest(int collectedHeroId)
        {
            // Registers a collected hero for hire by its id.
            SendExtensionRequest(new SendRegisterHeroForHire(collectedHeroId));
        }

        public void SendCallHeroBackRequest(string paperId)
        {
            // Calls a hired hero back using the paper id string.
            SendExtensionRequest(new SendCallHeroBack(paperId));
        }

        public void SendGetGuildMembersDataRequest()
        {
            // Requests member data for the current guild; the request has no fields.
            SendExtensionRequest(new SendGetGuildMembersData());
        }

        public void SendStartScenarioGuildBattleRequest(SendStartScenarioGuildBattle send)
        {
            SendExtensionRequest(send);
        }

        public void SendEndScenarioGuildBattleRequest(SendEndScenarioGuildBattle send)
        {
            SendExtensionRequest(send);
        }

        public void SendResetScenarioGuildWorldRequest(int worldConfigId)
        {
            // Resets a guild scenario world by its configured id.
            var send = new SendResetScenarioGuildWorld(worldConfigId);
            SendExtensionRequest(send);
        }

        public void SendClaimGemAccumulationEventRewardRequest(int accumulationConfigId)
        {
            var send = new SendClaimGemAccumulationEventReward(accumulationConfigId);
            // Claims a gem accumulation reward by its configured id.
            SendExtensionRequest(send);
        }

        public void SendDisassembleHeroRequest(int collectedHeroId)
        {
            var send = new SendDisassembleHero(collectedHeroId);
            // Disassembles one collected hero by id.
            SendExtensionRequest(send);
        }

        public void SendSellScrollRequest(SendSellScroll send)
        {
            SendExtensionRequest(send);
        }

        public void SendExchangeReleaseNewHeroesRewardsRequest(int groupId)
        {
            var send = new SendExchangeReleaseNewHeroesRewards(groupId);
            // Exchanges the rewards of a new-hero release group by group id.
            SendExtensionRequest(send);
        }



        public void SendStartSecondArenaBattleRequest()
        {
            var send = new SendStartSecondArenaBattle();
            // Starts a second arena battle with an empty request; the end request below needs the
            // session id and a win flag.
            SendExtensionRequest(send);
        }

        public void SendEndSecondArenaBattleRequest(string sessionId, bool win)
        {
            var send = new SendEndSecondArenaBattle(sessionId, win);
            // The session id comes first and the win flag second.
            SendExtensionRequest(send);
        }

        public void SendClaimSecondArenaEndSeasonRewardRequest()
        {
            var send = new SendClaimSecondArenaEndSeasonReward();
            SendExtensionRequest(send);
        }

        public void SendCheckOutSecondArenaLeaderBoardRequest(SeasonId seasonId)
        {
            var send = new SendCheckOutSecondArenaLeaderBoard(seasonId);
            // The leaderboard season is passed as a SeasonId value.
            SendExtensionRequest(send);
        }

        public void SendReadNewSeasonRankDownGradeNotificationRequest(SendReadNewSeasonRankDownGradeNotification send)
        {
            SendExtensionRequest(send);
        }

        public void SendRandomCouponSamplingRequest(SendRandomCouponSampling send)
        {
            SendExtensionRequest(send);
        }

        public void SendBindSocialAccountRequest(SendBindSocialAccount send)
        {
            // Binds a social account with a request built by the caller.
            SendExtensionRequest(send);
        }

        public void SendInsertSocketGemToEquipmentRequest(SendInsertSocketGemToEquipment send)
        {
            // The socket gem requests (insert, remove, sell, fuse, replace) are all built by the
            // caller and forwarded unchanged.
            SendExtensionRequest(send);
        }

        public void SendRemoveSocketGemFromEquipmentRequest(SendRemoveSocketGemFromEquipment send)
        {
            SendExtensionRequest(send);
        }


        public void SendSellSocketGemRequest(SendSellSocketGem send)
        {
            SendExtensionRequest(send);
        }

        public void SendFuseSocketGemRequest(SendFuseSocketGem send)
        {
            SendExtensionRequest(send);
        }

        public void SendReplaceSocketGemRequest(SendReplaceSocketGem send)
        {
            SendExtensionRequest(send);
        }

        public void SendReadSimplifiedUserDataByYoyoTokenRequest(SendReadSimplifiedUserDataByYoyoToken send)
        {
            // Forwards the caller-built Yoyo token request without changes.
            SendExtensionRequest(send);
        }

        public void SendSecondVipDailyCheckInRequest(SendSecondVipDailyCheckIn send)
        {
            SendExtensionRequest(send);
        }

        public void SendHopscotchxRollDiceRequest(SendHopscotchxRollDice send)
        {
            // The Hopscotchx and Hopscotch requests are forwarded exactly as the caller built
            // them.
            SendExtensionRequest(send);
        }

        public void SendHopscotchResetMapRequest(SendHopscotchResetMap send)
        {
            SendExtensionRequest(send);
        }

        public void SendLockHeroRequest(SendLockHero send)
        {
            // Lock and unlock are separate request types, each built by the caller.
            SendExtensionRequest(send);
        }

        public void SendUnlockHeroRequest(SendUnlockHero send)
        {
            SendExtensionRequest(send);
        }

        public void SendEnhanceHeroSkillRequest(SendEnhanceHeroSkill send)
        {
            SendExtensionRequest(send);
        }

        public void SendSwitchThemeRequest(SendSwithThemeRequestData send)
        {
            // The theme switch data is forwarded without changes.
            SendExtensionRequest(send);
        }

        public void SendRankingLeaderboardRequestToServer(SendRankingLeaderboardRequest send)
        {
            // The ranking requests in this group pass caller-built objects to the server path
            // unchanged.
            SendExtensionRequest(send);
        }

        public void SendChangeRankingTitleRequestToServer(Assets.Scripts.command.Network.send.SendChangeRankingTitleData send)
        {
            // The parameter type is given by its full namespace path.
            SendExtensionRequest(send);
        }

        public void SendWorshipRequestToServer(SendWorshipData send)
        {
            SendExtensionRequest(send);
        }


        public void SendMetricProgressRequest(SendMetricProgress send)
        {
            // Forwards metric progress exactly as the caller built it.
            SendExtensionRequest(send);
        }

        public void SendAutoplay(SendAutoplay send)
        {
            // The method shares its name with its parameter type and only forwards the object.
            SendExtensionRequest(send);
        }
    }
}
