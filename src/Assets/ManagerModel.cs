public class ManagerModel {
public int level; //Уровень менеджера
public int type_id; //Редкость менеджера
public int skill_id; //Номер активного скилла менеджера
public int id_object; //Номер объекта, на котором работает менеджер (999 - свободен)
public int id_farm; //Номер поля, на котором работает менеджер (999 - свободен)
public int icon_id; //Номер картинки менеджера

public ManagerModel(int level, int type_id, int skill_id, int id_object, int id_farm, int icon_id){
this.level = level;
this.type_id = type_id;
this.skill_id = skill_id;
this.id_object = id_object;
this.id_farm = id_farm;
this.icon_id = icon_id;
}
}
