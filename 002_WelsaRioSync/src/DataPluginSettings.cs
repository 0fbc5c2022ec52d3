/*
 * Defines the plugin's settings: a default list of effects and a long table of telemetry entries
 * that names what to read from SimHub and how each value is keyed, checked and, where needed,
 * computed. Most entries give a SimHub property path directly. Entries with an empty path instead
 * pass a function that takes the PluginManager and builds the value with the private static
 * helpers below. Those helpers check whether GameName is "ETS2" or "ATS", read raw truck data
 * through GetValue, and return "1"/"0" flags, percentages, placeholder text such as "--", or
 * formatted text. The time entries share GetNextGameTime, which turns a game day-and-time string
 * into the next matching real date, and the text entries pass through RemoveDiacritics to strip
 * accents; no helper keeps state between calls.
 */
using WelsaRioSync.Classes;
using WelsaRioSync.Classes.Effects;
using Newtonsoft.Json;
using SimHub.Plugins;
using System;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Text;

namespace WelsaRioSync
{
    /// <summary>
    /// Classe que possui a lista de propriedades (variaveis) do SimHub a serem monitorados 
    /// e enviados para a aplicação
    /// </summary>
    public class DataPluginSettings
    {
        /// <summary>
        /// Os efeitos que aparecerão na aba Triggers
        /// "Edit effect names" e seleciona o que aparecerá na aba de Triggers
        /// </summary>
        public Effects[] Effects { get; set; } = new Effects[]
        {
            new FuelAlert(0, 2, true),
            new Redline(1, true),
            new Rpm(2, 1000, true),
            new EngineIgnition(3, true)
        };

        /// <summary>
        /// Each entry takes, in order, a label, an empty string, a SimHub property path (empty when
        /// a function supplies the value), a short key, a regular expression, a flag, and an
        /// optional function of PluginManager. Some labels repeat, such as the rear-wheel entries,
        /// which reuse the front-right label, and the two speed-limit and job-time labels; the
        /// short keys are all distinct. Functions that return "1"/"0" are paired with the ^[01]$
        /// expression.
        /// </summary>
        public Properties[] Properties { get; set; } = new Properties[]
        {
            new Properties("Carro - Marcador de Marchas", "", "DataCorePlugin.GameData.Gear", "Gear", "^\\b(?:N|R\\d*|\\d+)\\b$", true, null),
            new Properties("Carro - Velocidade", "", "DataCorePlugin.GameData.SpeedLocal", "Speed", "^\\d+", false, null),
            new Properties("Carro - RPM", "", "DataCorePlugin.GameData.Rpms", "Rpm", "^\\d+", false, null),
            new Properties("Carro - Pit Limiter", "", "DataCorePlugin.GameData.PitLimiterOn", "PSL", "^[01]$", false, null),
            new Properties("Roda Frontal Direita - Pressão", "", "DataCorePlugin.GameData.TyrePressureFrontRight", "WFR_Pressure", "^\\d+(\\.\\d)?", false, null),
            new Properties("Roda Frontal Direita - Temperatura", "", "DataCorePlugin.GameData.TyreTemperatureFrontRightMiddle", "WFR_Temperature", "^\\d+(\\.\\d)?", false, null),
            new Properties("Roda Frontal Direita - Desgaste", "", "DataCorePlugin.GameData.TyreWearFrontRight", "WFR_Wear", "^\\d+(\\.\\d)?", false, null),
            new Properties("Roda Frontal Direita - Temp. Freios", "", "DataCorePlugin.GameData.BrakeTemperatureFrontRight", "WFR_Brake", "^\\d+(\\.\\d)?", false, null),
            new Properties("Roda Frontal Esquerda - Pressão", "", "DataCorePlugin.GameData.TyrePressureFrontLeft", "WFL_Pressure", "^\\d+(\\.\\d)?", false, null),
            new Properties("Roda Frontal Esquerda - Temperatura", "", "DataCorePlugin.GameData.TyreTemperatureFrontLeftMiddle", "WFL_Temperature", "^\\d+(\\.\\d)?", false, null),
            new Properties("Roda Frontal Esquerda - Desgaste", "", "DataCorePlugin.GameData.TyreWearFrontLeft", "WFL_Wear", "^\\d+(\\.\\d)?", false, null),
            new Properties("Roda Frontal Esquerda - Temp. Freios", "", "DataCorePlugin.GameData.BrakeTemperatureFrontLeft", "WFL_Brake", "^\\d+(\\.\\d)?", false, null),
            new Properties("Roda Frontal Direita - Pressão", "", "DataCorePlugin.GameData.TyrePressureRearRight", "WRR_Pressure", "^\\d+(\\.\\d)?", false, null),
            new Properties("Roda Frontal Direita - Temperatura", "", "DataCorePlugin.GameData.TyreTemperatureRearRightMiddle", "WRR_Temperature", "^\\d+(\\.\\d)?", false, null),
            new Properties("Roda Frontal Direita - Desgaste", "", "DataCorePlugin.GameData.TyreWearRearRight", "WRR_Wear", "^\\d+(\\.\\d)?", false, null),
            new Properties("Roda Frontal Direita - Temp. Freios", "", "DataCorePlugin.GameData.BrakeTemperatureRearRight", "WRR_Brake", "^\\d+(\\.\\d)?", false, null),
            new Properties("Roda Frontal Direita - Pressão", "", "DataCorePlugin.GameData.TyrePressureRearLeft", "WRL_Pressure", "^\\d+(\\.\\d)?", false, null),
            new Properties("Roda Frontal Direita - Temperatura", "", "DataCorePlugin.GameData.TyreTemperatureRearLeftMiddle", "WRL_Temperature", "^\\d+(\\.\\d)?", false, null),
            new Properties("Roda Frontal Direita - Desgaste", "", "DataCorePlugin.GameData.TyreWearRearLeft", "WRL_Wear", "^\\d+(\\.\\d)?", false, null),
            new Properties("Roda Frontal Direita - Temp. Freios", "", "DataCorePlugin.GameData.BrakeTemperatureRearLeft", "WRL_Brake", "^\\d+(\\.\\d)?", false, null),
            new Properties("Combustível - Disponível no Tanque", "", "DataCorePlugin.GameData.Fuel", "F_Available", "^\\d+(\\.\\d)?", false, null),
            new Properties("Combustível - Consumo Imediato", "", "DataCorePlugin.Computed.Fuel_CurrentLapConsumption", "F_Current", "^\\d+(\\.\\d)?", false, null),
            new Properties("Combustível - Consumo por volta", "", "DataCorePlugin.Computed.Fuel_LitersPerLap", "F_PerLap", "^\\d+(\\.\\d)?", false, null),
            new Properties("Combustível - Consumo estimado por volta", "", "DataCorePlugin.Computed.Fuel_RemainingLaps", "F_Remaining", "^\\d+(\\.\\d)?", false, null),
            new Properties("Bandeira - Preta", "", "DataCorePlugin.GameData.Flag_Black", "Flag_Black", "^[01]$", false, null),
            new Properties("Bandeira - Azul", "", "DataCorePlugin.GameData.Flag_Blue", "Flag_Blue", "^[01]$", false, null),
            new Properties("Bandeira - Chegada", "", "DataCorePlugin.GameData.Flag_Checkered", "Flag_Checkered", "^[01]$", false, null),
            new Properties("Bandeira - Verde", "", "DataCorePlugin.GameData.Flag_Green", "Flag_Green", "^[01]$", false, null),
            new Properties("Bandeira - Laranja", "", "DataCorePlugin.GameData.Flag_Orange", "Flag_Orange", "^[01]$", false, null),
            new Properties("Bandeira - Branca", "", "DataCorePlugin.GameData.Flag_White", "Flag_White", "^[01]$", false, null),
            new Properties("Bandeira - Amarelo", "", "DataCorePlugin.GameData.Flag_Yellow", "Flag_Yellow", "^[01]$", false, null),
            new Properties("Corrida - Voltas Completadas", "", "DataCorePlugin.GameData.CompletedLaps", "CompletedLaps", "^\\d+", false, null),
            new Properties("Corrida - Total De Voltas", "", "DataCorePlugin.GameData.TotalLaps", "TotalLaps", "^\\d+", false, null),
            new Properties("Temperatura - Ambiente", "", "DataCorePlugin.GameData.AirTemperature", "AirTemperature", "^\\d+(\\.\\d)?", false, null),
            new Properties("Temperatura - Pista", "", "DataCorePlugin.GameData.RoadTemperature", "RoadTemperature", "^\\d+(\\.\\d)?", false, null),
            new Properties("Corrida - Posição Na Corrida", "", "DataCorePlugin.GameData.Position", "Position", "^\\d+", false, null),
            new Properties("Corrida - Número De Pilotos", "", "DataCorePlugin.GameData.OpponentsCount", "OpponentsCount", "^\\d+", false, null),
            new Properties("Carro - ABS (Nível)", "", "DataCorePlugin.GameData.ABSLevel", "ABSLevel", "^\\d+", false, null),
            new Properties("Carro - ABS (Ativo)", "", "DataCorePlugin.GameData.ABSActive", "ABSActive", "^[01]$", false, null),
            new Properties("Carro - TC (Nível)", "", "DataCorePlugin.GameData.TCLevel", "TCLevel", "^\\d+", false, null),
            new Properties("Carro - TC (Ativo)", "", "DataCorePlugin.GameData.TCActive", "TCActive", "^[01]$", false, null),
            new Properties("Carro - Mapa do Motor (Nível)", "", "DataCorePlugin.GameData.EngineMap", "EngineMap", "^\\d+", false, null),
            new Properties("Carro - Balanço de Freio (Nível)", "", "DataCorePlugin.GameData.BrakeBias", "BrakeBias", "^\\d+", false, null),
            new Properties("Corrida - Melhor Tempo", "", "DataCorePlugin.GameData.BestLapTime", "BestLapTime", "^([01]?[0-9]|2[0-3]):([0-5]?[0-9]):([0-5]?[0-9])(\\.\\d{3})?", false, null),
            new Properties("Corrida - Tempo Atual", "", "DataCorePlugin.GameData.CurrentLapTime", "CurrentLapTime", "^([01]?[0-9]|2[0-3]):([0-5]?[0-9]):([0-5]?[0-9])(\\.\\d{3})?", false, null),
            new Properties("Corrida - Último Tempo", "", "DataCorePlugin.GameData.LastLapTime", "LastLapTime", "^([01]?[0-9]|2[0-3]):([0-5]?[0-9]):([0-5]?[0-9])(\\.\\d{3})?", false, null),
            new Properties("Corrida - Carro à esquerda", "", "DataCorePlugin.GameData.SpotterCarLeft", "SpotterLeft", "^[01]$", false, null),
            new Properties("Corrida - Carro à direita", "", "DataCorePlugin.GameData.SpotterCarRight", "SpotterRight", "^[01]$", false, null),
            new Properties("Jogo - Em execução", "", "DataCorePlugin.GameRunning", "GameRunning", "^[01]$", true, null),
            new Properties("Carro - Percentual de dano", "", "DataCorePlugin.GameData.CarDamagesMax", "Damage", "^\\d+", false, null),
            new Properties("Carro - Percentual de RPM", "", "DataCorePlugin.GameData.CarSettings_CurrentDisplayedRPMPercent", "RpmPercent", "^\\d+", true, null),
            new Properties("Corrida - Melhor Volta (S1)", "", "DataCorePlugin.GameData.Sector1BestLapTime", "BestLapTimeS1", "^([01]?[0-9]|2[0-3]):([0-5]?[0-9]):([0-5]?[0-9])(\\.\\d{3})?", false, null),
            new Properties("Corrida - Melhor Volta (S2)", "", "DataCorePlugin.GameData.Sector2BestLapTime", "BestLapTimeS2", "^([01]?[0-9]|2[0-3]):([0-5]?[0-9]):([0-5]?[0-9])(\\.\\d{3})?", false, null),
            new Properties("Corrida - Melhor Volta (S3)", "", "DataCorePlugin.GameData.Sector3BestLapTime", "BestLapTimeS3", "^([01]?[0-9]|2[0-3]):([0-5]?[0-9]):([0-5]?[0-9])(\\.\\d{3})?", false, null),
            new Properties("Corrida - Volta Atual (S1)", "", "DataCorePlugin.GameData.Sector1Time", "CurrentLapTimeS1", "^([01]?[0-9]|2[0-3]):([0-5]?[0-9]):([0-5]?[0-9])(\\.\\d{3})?", false, null),
            new Properties("Corrida - Volta Atual (S2)", "", "DataCorePlugin.GameData.Sector2Time", "CurrentLapTimeS2", "^([01]?[0-9]|2[0-3]):([0-5]?[0-9]):([0-5]?[0-9])(\\.\\d{3})?", false, null),
            new Properties("Corrida - Volta Atual (S3)", "", "DataCorePlugin.GameData.Sector3Time", "CurrentLapTimeS3", "^([01]?[0-9]|2[0-3]):([0-5]?[0-9]):([0-5]?[0-9])(\\.\\d{3})?", false, null),
            new Properties("Corrida - Última Volta (S1)", "", "DataCorePlugin.GameData.Sector1LastLapTime", "LastLapTimeS1", "^([01]?[0-9]|2[0-3]):([0-5]?[0-9]):([0-5]?[0-9])(\\.\\d{3})?", false, null),
            new Properties("Corrida - Última Volta (S2)", "", "DataCorePlugin.GameData.Sector2LastLapTime", "LastLapTimeS2", "^([01]?[0-9]|2[0-3]):([0-5]?[0-9]):([0-5]?[0-9])(\\.\\d{3})?", false, null),
            new Properties("Corrida - Última Volta (S3)", "", "DataCorePlugin.GameData.Sector3LastLapTime", "LastLapTimeS3", "^([01]?[0-9]|2[0-3]):([0-5]?[0-9]):([0-5]?[0-9])(\\.\\d{3})?", false, null),
            new Properties("Corrida - Alerta de ignição ativa", "", "DataCorePlugin.GameData.EngineIgnitionOn", "EngineIgnitionOn", "^[01]$", false, null),
            new Properties("Corrida - Alerta de motor ativo", "", "DataCorePlugin.GameData.EngineStarted", "EngineStarted", "^[01]$", false, null),
            new Properties("Carro - DRS Disponível", "", "DataCorePlugin.GameData.DRSAvailable", "DrsAvailable", "^[01]$", false, null),
            new Properties("Carro - DRS Ativo", "", "DataCorePlugin.GameData.DRSEnabled", "DrsOn", "^[01]$", false, null),
            new Properties("Carro - Limite de RPM Alcançado", "", "DataCorePlugin.GameData.CarSettings_RPMRedLineReached", "RedlineReached", "^[01]$", false, null),
            new Properties("Carro - Freio Ativo", "", "DataCorePlugin.GameData.Brake", "BrakeOn", "^(100|[1-9]?\\d(\\.\\d+)?)$", false, null),
            new Properties("Carro - Freio de Mão Ativo", "", "", "HandbrakeOn", "^(100|[1-9]?\\d(\\.\\d+)?)$", false, plugin =>
            {
                // On a truck game the handbrake comes from the raw ParkingBrake flag and is mapped
                // to "100" or "0", so it fits the same 0–100 pattern as BrakeOn. If the text does
                // not parse as a bool, TryParse leaves parkingBrake false and the result is "0".
                // Other games return the standard Handbrake property as text.
                if (IsTruckGame(plugin))
                {
                    bool parkingBrake;
                    bool.TryParse(GetValue(plugin, "DataCorePlugin.GameRawData.TruckValues.CurrentValues.MotorValues.BrakeValues.ParkingBrake"), out parkingBrake);
                    return parkingBrake ? "100" : "0";
                }
                return GetValue(plugin, "DataCorePlugin.GameData.Handbrake");
            }),
            new Properties("Carro - Indicador Direito", "", "DataCorePlugin.GameData.TurnIndicatorRight", "TurnRight", "^[01]$", false, null),
            new Properties("Carro - Indicador Esquerdo", "", "DataCorePlugin.GameData.TurnIndicatorLeft", "TurnLeft", "^[01]$", false, null),
            new Properties("Carro - Shift Light 1", "", "DataCorePlugin.GameData.CarSettings_RPMShiftLight1", "RPMShiftLight1", "^[01]$", false, null),
            new Properties("Carro - Shift Light 2", "", "DataCorePlugin.GameData.CarSettings_RPMShiftLight2", "RPMShiftLight2", "^[01]$", false, null),
            new Properties("Carro - Push To Pass Ativo", "", "DataCorePlugin.GameData.PushToPassActive", "PushToPassActive", "^[01]$", false, null),
            new Properties("Carro - RPM (10%)", "", "", "RPM_10", "^[01]$", false, plugin => RpmPercentReached(plugin, 10)),
            new Properties("Carro - RPM (20%)", "", "", "RPM_20", "^[01]$", false, plugin => RpmPercentReached(plugin, 20)),
            new Properties("Carro - RPM (30%)", "", "", "RPM_30", "^[01]$", false, plugin => RpmPercentReached(plugin, 30)),
            new Properties("Carro - RPM (40%)", "", "", "RPM_40", "^[01]$", false, plugin => RpmPercentReached(plugin, 40)),
            new Properties("Carro - RPM (50%)", "", "", "RPM_50", "^[01]$", false, plugin => RpmPercentReached(plugin, 50)),
            new Properties("Carro - RPM (60%)", "", "", "RPM_60", "^[01]$", false, plugin => RpmPercentReached(plugin, 60)),
            new Properties("Carro - RPM (70%)", "", "", "RPM_70", "^[01]$", false, plugin => RpmPercentReached(plugin, 70)),
            new Properties("Carro - RPM (80%)", "", "", "RPM_80", "^[01]$", false, plugin => RpmPercentReached(plugin, 80)),
            new Properties("Carro - RPM (90%)", "", "", "RPM_90", "^[01]$", false, plugin => RpmPercentReached(plugin, 90)),
            new Properties("Carro - RPM (100%)", "", "", "RPM_100", "^[01]$", false, plugin => RpmPercentReached(plugin, 100)),
            new Properties("Carro - Percentual de combustível", "", "DataCorePlugin.Computed.Fuel_Percent", "F_Percent", "^\\d+", false, null),
            new Properties("Carro - Unidade de Velocidade", "", "DataCorePlugin.GameData.SpeedLocalUnit", "SpeedUnit", "^(KMH|MPH)$", false, null),
            new Properties("Pista - Velocidade Limite da Via (KM/H)", "", "DataCorePlugin.GameRawData.NavigationValues.SpeedLimit.Kph", "SpeedLimitKph", "^\\d+", false, null),
            new Properties("Pista - Velocidade Limite da Via (KM/H)", "", "DataCorePlugin.GameRawData.NavigationValues.SpeedLimit.Mph", "SpeedLimitMph", "^\\d+", false, null),
            new Properties("Carro - Pressão de Ar (Aviso)", "", "", "AirPresWarning", "^[01]$", false, plugin => TruckBoolean(plugin, "DataCorePlugin.GameRawData.TruckValues.CurrentValues.DashboardValues.WarningValues.AirPressure")),
            new Properties("Carro - Pressão de Ar (Emergência)", "", "", "AirPresEmergency", "^[01]$", false, plugin => TruckBoolean(plugin, "DataCorePlugin.GameRawData.TruckValues.CurrentValues.DashboardValues.WarningValues.AirPressureEmergency")),
            new Properties("Carro - Pressão de Ar (Capacidade)", "", "", "AirPresCap", "^\\d+", false, plugin => IsTruckGame(plugin) ? "200" : "--"),
            new Properties("Carro - Pressão de Ar (Percentual)", "", "", "AirPresPercent", "^\\d+", false, plugin =>
            {
                if (IsTruckGame(plugin))
                {
                    // The fixed capacity of 200 is the same figure the AirPresCap entry reports.
                    // For example, an air pressure of 150 gives 150 / 200 * 100 = 75. The result
                    // is a boxed float, not a string, and float.Parse reads the text in the
                    // current culture.
                    float capacity = 200f;
                    return float.Parse(GetValue(plugin, "DataCorePlugin.GameRawData.TruckValues.CurrentValues.MotorValues.BrakeValues.AirPressure")) / capacity * 100f;
                }
                return "--";
            }),
            new Properties("Pista - Via com limite de velocidade", "", "", "HasSpeedLimit", "^\\d+", false, plugin =>
            {
                // Because && binds tighter than ?:, the whole condition picks the result. It gives
                // "1" only on a truck game where either the Mph or the Kph limit text is something
                // other than "0".
                return IsTruckGame(plugin)
                    && (GetValue(plugin, "DataCorePlugin.GameRawData.NavigationValues.SpeedLimit.Mph") != "0"
                        || GetValue(plugin, "DataCorePlugin.GameRawData.NavigationValues.SpeedLimit.Kph") != "0") ? "1" : "0";
            }),
            new Properties("Jogo - Horário Atual", "", "", "GameTime", "^(?:[A-Za-z]{3})[\\s\\n](?:[0-2][0-9]):[0-5][0-9]$", false, GetGameTime),
            new Properties("Carro - Farol Baixo", "", "", "LowBeam", "^[01]$", false, plugin => TruckFlag(plugin, "DataCorePlugin.GameRawData.TruckValues.CurrentValues.LightsValues.BeamLow")),
            new Properties("Carro - Farol Alto", "", "", "HighBeam", "^[01]$", false, plugin => TruckFlag(plugin, "DataCorePlugin.GameRawData.TruckValues.CurrentValues.LightsValues.BeamHigh")),
            new Properties("Carro - Sirene (Luzes)", "", "", "Beacon", "^[01]$", false, plugin => TruckFlag(plugin, "DataCorePlugin.GameRawData.TruckValues.CurrentValues.LightsValues.Beacon")),
            new Properties("Carro - Luz Auxiliar", "", "", "AuxLights", "^[01]$", false, plugin =>
            {
                if (IsTruckGame(plugin))
                {
                    // Any value other than "off", in any case, counts as lit. The light is
                    // reported as on if either the front or the roof auxiliary light is not off,
                    // and on non-truck games it is always "0".
                    bool auxFront = GetValue(plugin, "DataCorePlugin.GameRawData.TruckValues.CurrentValues.LightsValues.AuxFront").ToLower() != "off";
                    bool auxRoof = GetValue(plugin, "DataCorePlugin.GameRawData.TruckValues.CurrentValues.LightsValues.AuxRoof").ToLower() != "off";
                    return auxFront || auxRoof ? "1" : "0";
                }
                return "0";
            }),
            new Properties("Carro - Seta Esquerda", "", "", "LeftBlinker", "^[01]$", false, plugin => TruckFlag(plugin, "DataCorePlugin.GameRawData.TruckValues.CurrentValues.LightsValues.BlinkerLeftActive")),
            new Properties("Carro - Seta Direita", "", "", "RightBlinker", "^[01]$", false, plugin => TruckFlag(plugin, "DataCorePlugin.GameRawData.TruckValues.CurrentValues.LightsValues.BlinkerRightActive")),
            new Properties("Carro - Alerta (Luz)", "", "", "HazardHazard", "^[01]$", false, plugin => TruckFlag(plugin, "DataCorePlugin.GameRawData.TruckValues.CurrentValues.LightsValues.HazardWarningLights")),
            new Properties("Carro - Cruise Mode Ligado", "", "", "CruiseOn", "^[01]$", false, plugin => TruckFlag(plugin, "DataCorePlugin.GameRawData.TruckValues.CurrentValues.DashboardValues.CruiseControl")),
            new Properties("Carro - Temperatura Arrefecimento", "", "DataCorePlugin.GameData.WaterTemperature", "WaterTemperature", "^\\d+", false, null),
            new Properties("Carro - Aviso Temperatura Arrefecimento Elevada", "", "", "WaterTempWarning", "^[01]$", false, plugin => TruckFlag(plugin, "DataCorePlugin.GameRawData.TruckValues.CurrentValues.DashboardValues.WarningValues.WaterTemperature")),
            new Properties("Carro - Temperatura Óleo", "", "DataCorePlugin.GameData.OilTemperature", "OilTemperature", "^\\d+", false, null),
            new Properties("Carro - Pressão Óleo", "", "DataCorePlugin.GameData.OilPressure", "OilPressure", "^\\d+", false, null),
            new Properties("Carro - Aviso Pressão Óleo", "", "", "OilPresWarning", "^[01]$", false, plugin => TruckFlag(plugin, "DataCorePlugin.GameRawData.TruckValues.CurrentValues.DashboardValues.WarningValues.OilPressure")),
            new Properties("Carro - Pressão Óleo (Percentual)", "", "", "OilPresPercent", "^\\d+", false, plugin =>
            {
                // The divisor depends on the reported unit: 90 when the unit is "psi" in any case,
                // 6.2 for any other unit. For example, 45 psi gives 50, and a reading of 3.1 in
                // another unit also gives 50. double.Parse reads the text in the current culture.
                bool isPsi = GetValue(plugin, "DataCorePlugin.GameData.OilPressureUnit").ToLower() == "psi";
                return double.Parse(GetValue(plugin, "DataCorePlugin.GameData.OilPressure")) / (isPsi ? 90f : 6.2f) * 100d;
            }),
            new Properties("Carro - Temperatura Óleo (Percentual)", "", "", "OilTempPercent", "^\\d+", false, plugin =>
            {
                // Scales oil temperature against 250, so a reading of 125 gives 50. Unlike the
                // truck-only entries, this one does no game check.
                return double.Parse(GetValue(plugin, "DataCorePlugin.GameData.OilTemperature")) / 250d * 100d;
            }),
            new Properties("Carro - Temperatura Arrefecimento (Percentual)", "", "", "WaterTempPercent", "^\\d+", false, plugin =>
            {
                // Scales coolant temperature against 160, so a reading of 80 gives 50.
                return double.Parse(GetValue(plugin, "DataCorePlugin.GameData.WaterTemperature")) / 160d * 100d;
            }),
            new Properties("Trabalho - Origem/Destino", "", "", "JobOriginDestination", "^.*$", false, GetJobRoute),
            new Properties("Trabalho - Carga", "", "", "JobCargo", "^.*$", false, GetJobCargo),
            new Properties("Trabalho - Iniciado Em", "", "", "JobStartedTime", "^(?:[A-Za-z]{3})[\\s\\n](?:[0-2][0-9]):[0-5][0-9]$", false, plugin => GetJobTime(plugin, "DataCorePlugin.GameRawData.GamePlay.JobDelivered.Started.Time")),
            new Properties("Trabalho - Chegada Estimada", "", "", "JobEstimatedTime", "^(?:[A-Za-z]{3})[\\s\\n](?:[0-2][0-9]):[0-5][0-9]$", false, plugin => GetJobTime(plugin, "DataCorePlugin.GameRawData.JobValues.DeliveryTime.Time")),
            new Properties("Trabalho - Valor a receber", "", "", "JobIncome", "^\\d+", false, plugin =>
            {
                // Income is read only on a truck game while IsOnJob reports true; otherwise the
                // entry returns "--".
                if (IsTruckGame(plugin) && IsOnJob(plugin))
                {
                    return GetValue(plugin, "DataCorePlugin.GameRawData.JobValues.Income");
                }
                return "--";
            }),
            new Properties("Trabalho - Chegada Estimada", "", "", "JobRemainingTime", "^.*$", false, plugin =>
            {
                // Returns the raw remaining delivery time text while on a job; otherwise it
                // returns the "--:--:--" placeholder.
                if (IsTruckGame(plugin) && IsOnJob(plugin))
                {
                    return GetValue(plugin, "DataCorePlugin.GameRawData.JobValues.RemainingDeliveryTime.Time");
                }
                return "--:--:--";
            })
        };

        /// <summary>
        /// Compares GameName exactly and case-sensitively against the two truck game names. Every
        /// truck-only raw property read is placed behind this check.
        /// </summary>
        private static bool IsTruckGame(PluginManager plugin)
        {
            string gameName = plugin.GameName;
            return gameName == "ETS2" || gameName == "ATS";
        }

        /// <summary>
        /// Returns the property value as text through ToString. A null value from GetPropertyValue
        /// would throw here, which is why GetJobCargo reads the cargo name with ?. instead of
        /// calling this method.
        /// </summary>
        private static string GetValue(PluginManager plugin, string propertyName)
        {
            return plugin.GetPropertyValue(propertyName).ToString();
        }

        /// <summary>
        /// Treats any text that does not parse as a bool as not on a job, because TryParse leaves
        /// onJob false.
        /// </summary>
        private static bool IsOnJob(PluginManager plugin)
        {
            bool onJob;
            bool.TryParse(GetValue(plugin, "DataCorePlugin.GameRawData.SpecialEventsValues.OnJob"), out onJob);
            return onJob;
        }

        /// <summary>
        /// The cast unboxes the property value, so the value must be a boxed double. For example,
        /// with 85 displayed, RPM_10 through RPM_80 return "1", while RPM_90 and RPM_100 return
        /// "0"; a value equal to the threshold counts as reached.
        /// </summary>
        private static object RpmPercentReached(PluginManager plugin, double percent)
        {
            return (double)plugin.GetPropertyValue("DataCorePlugin.GameData.CarSettings_CurrentDisplayedRPMPercent") >= percent ? "1" : "0";
        }

        /// <summary>
        /// Uses bool.Parse, which accepts only "true" or "false" in any case (surrounding spaces
        /// allowed) and throws on any other text. Non-truck games return "0" without reading the
        /// property, because &amp;&amp; short-circuits.
        /// </summary>
        private static object TruckBoolean(PluginManager plugin, string propertyName)
        {
            if (IsTruckGame(plugin) && bool.Parse(GetValue(plugin, propertyName)))
            {
                return "1";
            }
            return "0";
        }

        /// <summary>
        /// Unlike TruckBoolean, this never parses. Text equal to "true" after lowercasing gives
        /// "1", and any other text gives "0".
        /// </summary>
        private static object TruckFlag(PluginManager plugin, string propertyName)
        {
            if (IsTruckGame(plugin))
            {
                return GetValue(plugin, propertyName).ToLower() == "true" ? "1" : "0";
            }
            return "0";
        }

        /// <summary>
        /// Splits accented letters into a base letter plus combining marks (FormD), drops the
        /// NonSpacingMark characters, and then recomposes the rest (FormC). For example, "São"
        /// becomes "Sao" and "sáb" becomes "sab"; text without accents comes back unchanged.
        /// </summary>
        private static string RemoveDiacritics(string text)
        {
            string normalized = text.Normalize(NormalizationForm.FormD);
            StringBuilder builder = new StringBuilder();
            foreach (char c in normalized)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                {
                    builder.Append(c);
                }
            }
            return builder.ToString().Normalize(NormalizationForm.FormC);
        }

        /// <summary>
        /// Converte o horário do jogo ("dia.hh:mm:ss") para a próxima ocorrência em Unix time.
        /// Retorna long.MinValue quando o valor não pode ser interpretado.
        /// </summary>
        private static long GetNextGameTime(string gameTime)
        {
            // The input must split on '.' into exactly two parts: an integer day and a TimeSpan.
            // For example, "3.14:30:00" gives day 3 at 14:30. Any extra dot, such as fractional
            // seconds, makes three parts and returns long.MinValue.
            string[] parts = gameTime.Split('.');
            int dayOfWeek;
            TimeSpan timeOfDay;
            if (parts.Length != 2 || !int.TryParse(parts[0], out dayOfWeek) || !TimeSpan.TryParse(parts[1], out timeOfDay))
            {
                return long.MinValue;
            }

            DateTime now = DateTime.Now;
            // Remaps .NET's Sunday-based DayOfWeek to a Monday-based index: Monday becomes 0,
            // Saturday becomes 5 and Sunday becomes 6. The game day is compared on this scale.
            int today = ((int)now.DayOfWeek + 6) % 7;
            // Counts the days forward to the game day, from 0 to 6. Adding 7 keeps the value
            // non-negative for any day of 0 or more. For example, if today is Wednesday (index 2)
            // and the game day is 4, then (4 - 2 + 7) % 7 = 2, which is Friday.
            int days = (dayOfWeek - today + 7) % 7;
            // If the game day is today but its time has already passed, the target moves to the
            // same day next week. A time equal to the current one stays today.
            if (days == 0 && timeOfDay < now.TimeOfDay)
            {
                days = 7;
            }

            // DateTime.Now is local, so the offset built here is the local one. Callers convert
            // back with ToLocalTime, so the shown weekday and time match the target.
            DateTime target = now.Date.AddDays(days).Add(timeOfDay);
            return new DateTimeOffset(target).ToUnixTimeSeconds();
        }

        private static object GetGameTime(PluginManager plugin)
        {
            long gameTime = long.MinValue;
            if (IsTruckGame(plugin))
            {
                gameTime = GetNextGameTime(GetValue(plugin, "DataCorePlugin.GameRawData.CommonValues.GameTime.Time"));
            }

            long time = gameTime != long.MinValue ? gameTime : DateTimeOffset.Now.ToUnixTimeSeconds();
            // The "ddd\nHH:mm" format puts the abbreviated pt-BR weekday and the 24h time on two
            // lines. Accents are stripped ("sáb" gives "sab") so the weekday matches the GameTime
            // pattern's [A-Za-z]{3}, where [\s\n] accepts the newline.
            string text = RemoveDiacritics(DateTimeOffset.FromUnixTimeSeconds(time).ToLocalTime().ToString("ddd\nHH:mm", new CultureInfo("pt-BR")));
            // Uppercases only the first character. For example, "sab\n14:30" becomes "Sab\n14:30";
            // the rest of the weekday stays lowercase.
            return char.ToUpper(text[0]).ToString() + text.Substring(1);
        }

        private static object GetJobTime(PluginManager plugin, string propertyName)
        {
            // Off a truck game or off a job, the entry shows the fixed "--- --:--" placeholder
            // instead of a time.
            if (!IsTruckGame(plugin) || !IsOnJob(plugin))
            {
                return "--- --:--";
            }

            long time = GetNextGameTime(GetValue(plugin, propertyName));
            if (time == long.MinValue)
            {
                return "--- --:--";
            }

            // Uses a space rather than a newline and is not capitalized, unlike GetGameTime. The
            // result is a lowercase pt-BR weekday followed by the 24-hour time.
            string text = RemoveDiacritics(DateTimeOffset.FromUnixTimeSeconds(time).ToLocalTime().ToString("ddd HH:mm", new CultureInfo("pt-BR")));
            if (!string.IsNullOrEmpty(text) && text != "null")
            {
                return text;
            }
            return "--- --:--";
        }

        private static object GetJobRoute(PluginManager plugin)
        {
            if (!IsTruckGame(plugin))
            {
                return "-- > --";
            }

            if (IsOnJob(plugin))
            {
                string citySource = GetValue(plugin, "DataCorePlugin.GameRawData.JobValues.CitySource");
                string companySource = GetValue(plugin, "DataCorePlugin.GameRawData.JobValues.CompanySourceId");
                string cityDestination = GetValue(plugin, "DataCorePlugin.GameRawData.JobValues.CityDestination");
                string companyDestination = GetValue(plugin, "DataCorePlugin.GameRawData.JobValues.CompanyDestinationId");

                // Any value containing "NULL", in any case, is treated as missing and becomes
                // empty. Company ids are uppercased and wrapped in parentheses.
                citySource = citySource.ToUpper().Contains("NULL") ? string.Empty : citySource;
                companySource = companySource.ToUpper().Contains("NULL") ? string.Empty : "(" + companySource.ToUpper() + ")";
                cityDestination = cityDestination.ToUpper().Contains("NULL") ? string.Empty : cityDestination;
                companyDestination = companyDestination.ToUpper().Contains("NULL") ? string.Empty : "(" + companyDestination.ToUpper() + ")";

                // A city "X" with company "abc" gives "X (ABC)". When both parts are missing the
                // joined text is a single space, which the whitespace check turns into "--". If
                // only the company is missing, the result keeps a trailing space, as in "X ".
                string origin = citySource + " " + companySource;
                string destination = cityDestination + " " + companyDestination;
                origin = string.IsNullOrWhiteSpace(origin) ? "--" : origin;
                destination = string.IsNullOrWhiteSpace(destination) ? "--" : destination;

                // Accents are removed after the "--" fallback, so the placeholder passes through
                // unchanged.
                origin = RemoveDiacritics(origin);
                destination = RemoveDiacritics(destination);

                // On a job, both sides are at least "--" by this point, so the result is "origin >
                // destination". "Sem Trabalho Definido" is returned when not on a job.
                if (!string.IsNullOrEmpty(destination) && !string.IsNullOrEmpty(origin))
                {
                    return string.Join(" > ", new string[] { origin, destination });
                }
            }
            return "Sem Trabalho Definido";
        }

        private static object GetJobCargo(PluginManager plugin)
        {
            if (!IsTruckGame(plugin))
            {
                return "--";
            }

            // The name is read directly with ?. so a null value becomes an empty string instead of
            // throwing in GetValue.
            string cargo = plugin.GetPropertyValue("DataCorePlugin.GameRawData.JobValues.CargoValues.Name")?.ToString() ?? "";
            double mass;
            // If the mass text does not parse, TryParse leaves mass at 0, and the check below then
            // reports "Sem Carga".
            double.TryParse(GetValue(plugin, "DataCorePlugin.GameRawData.JobValues.CargoValues.Mass"), out mass);
            cargo = RemoveDiacritics(cargo);

            if (mass <= 0d)
            {
                return "Sem Carga";
            }

            string weight;
            // From 1000 upward the mass is shown in tonnes with one decimal, so 12500 gives "12.5
            // T" and 1000 gives "1.0 T", with the decimal separator taken from the current
            // culture. Below 1000 it is shown as whole kilograms, so 850 gives "850 KG".
            if (mass >= 1000d)
            {
                weight = string.Format("{0:F1} T", mass / 1000d);
            }
            else
            {
                weight = string.Format("{0:F0} KG", mass);
            }
            // Appends the weight in parentheses after the accent-free cargo name. An empty name
            // still produces text, such as " (850 KG)".
            return cargo + " (" + weight + ")";
        }
    }
}
