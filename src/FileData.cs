/*
 * Keeps every saved count in a dictionary keyed by id and mirrors it to data.json. The constructor
 * reads the file if it exists; otherwise it builds a new save with keys 1001..1168 at 0 plus four
 * preset values. LoadData only reads memory, while WriteData and DeleteFile change memory and then
 * rewrite the whole file.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using LitJson;

/// <summary>
/// The saved data: one count under each numeric key "1001".."1168", kept in one json file under
/// Application.persistentDataPath. Every write saves the file.
/// </summary>
public class FileData {

	private static FileData instance;
	private const int firstID = 1001;
	private const int lastID = 1168;
	private Dictionary<string, DataValue> datas = new Dictionary<string, DataValue>();

	public static FileData GetInstance(){
		if(instance == null){
			instance = new FileData();
		}
		return instance;
	}

	private FileData(){
		if(File.Exists(FilePath)){
			// Entries are keyed by each value's own id, so a key absent from the file stays absent
			// and reads as 0.
			foreach(DataValue value in JsonMapper.ToObject<DataValue[]>(File.ReadAllText(FilePath))){
				datas[value.id] = value;
			}
		}else{
			InItData();
		}
	}

	private string FilePath{
		get{return Path.Combine(Application.persistentDataPath, "data.json");}
	}

	//新存档：第一关已解锁，第一个人物和战艇出战，体力满
	private void InItData(){
		datas.Clear();
		for(int i = firstID; i <= lastID; i++){
			datas[i.ToString()] = new DataValue{id = i.ToString(), num = 0};
		}
		Set("1069", 1);
		Set("1070", 10);
		Set("1104", 1);
		Set("1105", 1);
		Save();
	}

	private void Set(string _id, int _num){
		datas[_id] = new DataValue{id = _id, num = _num};
	}

	private void Save(){
		File.WriteAllText(FilePath, JsonMapper.ToJson(new List<DataValue>(datas.Values).ToArray()));
	}

	public DataValue LoadData(string _id){
		DataValue value;
		if(datas.TryGetValue(_id, out value)){
			return value;
		}
		// An unknown id yields a new zero entry that is not stored, so reading never grows the
		// save.
		return new DataValue{id = _id, num = 0};
	}

	public void WriteData(string _id, int _num){
		Set(_id, _num);
		Save();
	}

	//清空存档，回到新存档
	public void DeleteFile(){
		File.Delete(FilePath);
		InItData();
	}
}
