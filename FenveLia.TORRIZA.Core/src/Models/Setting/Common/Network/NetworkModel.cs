/*
 * Holds a unit's network settings as raw 32-bit values and converts them to and from dotted
 * address text. Refresh copies address, subnet mask, gateway and port from the device. Each Set
 * method parses a string into raw form and stores it through a private setter, which forwards a
 * changed value to the device. The static validators let callers check text before calling a Set
 * method, since those parse with IPAddress.Parse.
 */
using System;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Common.Network
{
    /// <summary>
    /// ネットワーク設定のモデル
    /// </summary>
    public class NetworkModel : ModelBase<UnitSettings>
    {
        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="control">対象のプロセッサ</param>
        /// <param name="index">プロセッサパス番号</param>
        public NetworkModel(UnitSettings control, ProcessorLines? index = default)
            : base(control, index)
        {
        }

        /// <summary>
        /// 再表示
        /// </summary>
        public override void Refresh()
        {
            RawIpAddress = Control.IpAddress;
            RawSubnetMask = Control.Subnet;
            RawGateway = Control.Gateway;
            PortNum = Control.PortNumber;
        }

        /// <summary>
        /// Raw values keep the address bytes in memory order, and GetBytes returns them in that
        /// same order: bytes 192, 168, 0, 10 stored as a uint come back as 192, 168, 0, 10 and give
        /// the address 192.168.0.10.
        /// </summary>
        private static byte[] GetBytes(uint value) => BitConverter.GetBytes(value);

        /// <summary>
        /// IPAddress.Parse throws on text it cannot read, so callers check the value with
        /// ValidateAddress or ValidateSubnet first. Only the first four address bytes are read into
        /// the raw value.
        /// </summary>
        private static uint GetRawAddress(string value) =>
            BitConverter.ToUInt32(IPAddress.Parse(value).GetAddressBytes(), 0);

        /// <summary>
        /// IPアドレスを取得します
        /// </summary>
        /// <returns></returns>
        public IPAddress GetIpAddress() => new IPAddress(GetBytes(RawIpAddress));

        /// <summary>
        /// IPアドレスを設定します
        /// </summary>
        /// <param name="value">IPアドレス</param>
        public void SetIpAddress(string value) => RawIpAddress = GetRawAddress(value);

        /// <summary>
        /// サブネットマスクを取得します
        /// </summary>
        /// <returns></returns>
        public IPAddress GetSubnet() => new IPAddress(GetBytes(RawSubnetMask));

        /// <summary>
        /// サブネットマスクを設定します
        /// </summary>
        /// <param name="value">サブネットマスク</param>
        public void SetSubnet(string value) => RawSubnetMask = GetRawAddress(value);

        /// <summary>
        /// ゲートウェイを取得します
        /// </summary>
        /// <returns></returns>
        public IPAddress GetGateway() => new IPAddress(GetBytes(RawGateway));

        /// <summary>
        /// ゲートウェイを設定します
        /// </summary>
        /// <param name="value">ゲートウェイ</param>
        public void SetGateway(string value) => RawGateway = GetRawAddress(value);

        /// <summary>
        /// ipアドレスの妥当性を検査します
        /// </summary>
        /// <param name="value">検査を行うipアドレス</param>
        /// <returns></returns>
        public static bool ValidateAddress(string value)
        {
            var (judge, ip) = (IPAddress.TryParse(value, out var ipAddress), ipAddress);
            return judge && value == ip.ToString();
        }

        /// <summary>
        /// サブネットマスクの妥当性を検査します
        /// </summary>
        /// <param name="value">検査を行うサブネットマスク</param>
        /// <returns></returns>
        public static bool ValidateSubnet(string value)
        {
            var (judge, ip) = (IPAddress.TryParse(value, out var ipAddress), ipAddress);
            if (!judge) return false;

            var bin = Convert.ToString(BitConverter.ToInt32(ip.GetAddressBytes().Reverse().ToArray(), 0), 2);

            // 下位桁が 0 で続いたあとに上位桁が 1 であるかどうかを検査
            return Regex.IsMatch(bin, "^11|00$") && !Regex.IsMatch(bin, "01");
        }

        private uint _rawIpAddress = BitConverter.ToUInt32(new byte[] {192, 168, 0, 10}, 0);

        /// <summary>
        /// ipアドレス（表示されない数値情報）
        /// </summary>
        public uint RawIpAddress
        {
            get => _rawIpAddress;
            private set
            {
                // The Set methods reach the device only through these private setters, and only
                // when the raw value actually changes.
                if (SetProperty(ref _rawIpAddress, value)) Control.IpAddress = value;
            }
        }

        private uint _rawSubnetMask = BitConverter.ToUInt32(new byte[] {255, 255, 255, 0}, 0);

        /// <summary>
        /// サブネットマスク
        /// </summary>
        public uint RawSubnetMask
        {
            get => _rawSubnetMask;
            private set
            {
                if (SetProperty(ref _rawSubnetMask, value)) Control.Subnet = value;
            }
        }

        private uint _rawGateway;

        /// <summary>
        /// ゲートウェイ
        /// </summary>
        public uint RawGateway
        {
            get => _rawGateway;
            private set
            {
                if (SetProperty(ref _rawGateway, value)) Control.Gateway = value;
            }
        }

        /// <summary>
        /// Port 50100 and gateway 0 are the starting values. PortNum is the only network property
        /// with a public setter, and it is not range-checked here.
        /// </summary>
        private int _portNum = 50100;

        /// <summary>
        /// ポート番号
        /// </summary>
        public int PortNum
        {
            get => _portNum;
            set
            {
                if (SetProperty(ref _portNum, value)) Control.PortNumber = value;
            }
        }
    }
}
