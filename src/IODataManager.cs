/*
 * Produces rank broadcast strings for Unity. Init loads a name list and a set of template texts
 * from Resources, keys each template by a RankBroadcastType, and registers one handler object per
 * type. The three Get methods look up the handler and template for a type and pass them to the
 * handler, with either a random name from the list or the caller's parameters. Init must run
 * before any Get call, because the handler dictionary is created only there.
 */
using System;
using System.Collections.Generic;
using IODataLibrary.IORankBroadcastType;
using UnityEngine;

namespace IODataLibrary
{
    public class IODataManager
    {
        #region 单例
        private static IODataManager _instance;
        /// <summary>
        /// Created on first access, after which every caller shares the same name list and tables.
        /// </summary>
        public static IODataManager Instance
        {
            get
            {
                if (_instance == null) _instance = new IODataManager();
                return _instance;
            }
        }

        #endregion

        #region 变量
        private string[] m_PlayerName = null;
        private Dictionary<RankBroadcastType, string> m_RegexDic = null;
        private Dictionary<RankBroadcastType, IRankBroadcastInterface> m_RankTypeDic = null;
        #endregion

        /// <summary>
        /// Returns false when the name asset or template assets fail to load, but still builds all
        /// three tables, so later calls see an empty name list rather than null.
        /// </summary>
        public bool Init(string nameFilePath, string ioRankTypeRootPaths)
        {
            bool rBool = true;
            string pNames = string.Empty;
            string[] regexs = new string[0];
            rBool = LoadResource(nameFilePath, ioRankTypeRootPaths, ref pNames, ref regexs);
            InitPlayerNameList(pNames);
            InitRegexDic(regexs);
            InitRankTypeDic();
            return rBool;
        }

        /// <summary>
        /// Types without a handler return an empty string. A type with a handler but no loaded
        /// template passes the handler an empty template.
        /// </summary>
        public string GetDefaultTypeData(RankBroadcastType rType)
        {
            string rStr = string.Empty;
            IRankBroadcastInterface reInter;
            m_RankTypeDic.TryGetValue(rType, out reInter);
            if (reInter != null)
            {
                string regex = GetRegexValue(rType);
                string rndName = RandomTools.RandomName(m_PlayerName);
                rStr = reInter.GetDefaultTypeData(regex, rndName);
            }
            return rStr;
        }

        public string GetDefaultNameTypeData(RankBroadcastType rType, params object[] parameter)
        {
            string rStr = string.Empty;
            IRankBroadcastInterface reInter;
            m_RankTypeDic.TryGetValue(rType, out reInter);
            if (reInter != null)
            {
                string regex = GetRegexValue(rType);
                string rndName = RandomTools.RandomName(m_PlayerName);
                rStr = reInter.GetDefaultNameTypeData(regex, rndName, parameter);
            }
            return rStr;
        }

        /// <summary>
        /// Unlike the two default variants, no random name is drawn here; only the caller's
        /// parameters reach the handler.
        /// </summary>
        public string GetTypeData(RankBroadcastType rType, params object[] parameter)
        {
            string rStr = string.Empty;
            IRankBroadcastInterface reInter;
            m_RankTypeDic.TryGetValue(rType, out reInter);
            if (reInter != null)
            {
                string regex = GetRegexValue(rType);
                rStr = reInter.GetTypeData(regex, parameter);
            }
            return rStr;
        }

        /// <summary>
        /// Only these four types get handlers; for any other type the Get methods return an empty
        /// string.
        /// </summary>
        private void InitRankTypeDic()
        {
            m_RankTypeDic = new Dictionary<RankBroadcastType, IRankBroadcastInterface>();
            m_RankTypeDic[RankBroadcastType.ComplateType] = new ComplateRankBroadcast();
            m_RankTypeDic[RankBroadcastType.FailureType] = new FailureRankBroadcast();
            m_RankTypeDic[RankBroadcastType.RefreshRecordType] = new RefreshRecordRankBroadcast();
            m_RankTypeDic[RankBroadcastType.UserRankType] = new UserRankTypeRankBroadcast();
        }

        private void InitPlayerNameList(string fileMat)
        {
            // "\r\n" or a bare "\n" separates names. Blank lines are dropped.
            string[] rArry = fileMat.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
            m_PlayerName = rArry;
        }

        /// <summary>
        /// Keys are assigned by position, offset by one: with three texts, indexes 0, 1 and 2
        /// become types 1, 2 and 3. Adding or removing a template file can therefore change which
        /// type each later text is bound to.
        /// </summary>
        private void InitRegexDic(string[] fileMat)
        {
            m_RegexDic = new Dictionary<RankBroadcastType, string>();
            for (int i = 0; i < fileMat.Length; i++)
            {
                m_RegexDic[((RankBroadcastType)(i + 1))] = fileMat[i];
            }
        }

        /// <summary>
        /// Falls back to an empty string, without throwing, when the type has no loaded text.
        /// </summary>
        private string GetRegexValue(RankBroadcastType rbType)
        {
            string reStr = string.Empty;
            if (m_RegexDic != null && m_RegexDic.ContainsKey(rbType))
            {
                reStr = m_RegexDic[rbType];
            }
            return reStr;
        }

        /// <summary>
        /// playerNames is left unchanged when the name asset is missing, so the empty string passed
        /// in by Init remains.
        /// </summary>
        private bool LoadResource(string nameFilePath, string ioRankTypeRootPaths, ref string playerNames, ref string[] regexs)
        {
            bool rBool = true;
            TextAsset nameAsset = Resources.Load<TextAsset>(nameFilePath);
            TextAsset[] typeAssets = Resources.LoadAll<TextAsset>(ioRankTypeRootPaths);

            if (nameAsset == null || typeAssets == null) { rBool = false; }

            // Only each asset's text is kept and its name is dropped, so position alone links a
            // text to its type in InitRegexDic.
            string[] typeTexts = new string[typeAssets.Length];
            for (int i = 0; i < typeAssets.Length; i++)
            {
                typeTexts[i] = typeAssets[i].text;
            }

            if (nameAsset != null) playerNames = nameAsset.text;
            regexs = typeTexts;

            return rBool;
        }
    }
}
