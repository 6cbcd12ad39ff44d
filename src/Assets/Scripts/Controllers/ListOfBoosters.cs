public enum ListOfBoosters
{
    newWaterBoosterType_1,
    newWaterBoosterType_2,
    newWaterBoosterType_3,
    newSpeedSkillUpBoosterType_1,
    newSpeedSkillUpBoosterType_2,
    newIncomeBoosterType_1,
    newIncomeBoosterType_2,
    newFertilizerType_1,
    newMagnitType_1,
    WaterBoosterType_1,
    WateringBoosterType_1,
    IncomeBoosterType_1,
    CooldownBoosterType_1,
    fertilizerType_1,
    MagnitType_1
}
