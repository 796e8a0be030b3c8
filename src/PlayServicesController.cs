/*
 * Sends fixed reports through Unity's Social API. Each ach method marks one achievement as fully
 * complete, and each ldrSubmit method posts the same fixed score to one leaderboard. Every call
 * passes a callback that ignores the success flag, so a failed report leaves no trace here.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class PlayServicesController : MonoBehaviour {

private void achStarter1()
 {
 // Progress is given on a 0 to 100 scale, so 100 reports the achievement as unlocked.
 Social.ReportProgress ("ACHIEVEMENT_ID_STARTER_1" , 100 , (bool success) =>{
});
}
private void achStarter2()
 {
 Social.ReportProgress ("ACHIEVEMENT_ID_STARTER_2" , 100 , (bool success) =>{
});
}
private void achStarter3()
 {
 Social.ReportProgress ("ACHIEVEMENT_ID_STARTER_3" , 100 , (bool success) =>{
});
}
private void achModder()
 {
 Social.ReportProgress ("ACHIEVEMENT_ID_MODDER" , 100 , (bool success) =>{
});
}
private void achScorer()
 {
 Social.ReportProgress ("ACHIEVEMENT_ID_SCORER" , 100 , (bool success) =>{
});
}
private void achBeginner1()
 {
 Social.ReportProgress ("ACHIEVEMENT_ID_BEGINNER_1" , 100 , (bool success) =>{
});
}
private void achBeginner2()
 {
 Social.ReportProgress ("ACHIEVEMENT_ID_BEGINNER_2" , 100 , (bool success) =>{
});
}
private void achBeginner3()
 {
 Social.ReportProgress ("ACHIEVEMENT_ID_BEGINNER_3" , 100 , (bool success) =>{
});
}
private void achProficient1()
 {
 Social.ReportProgress ("ACHIEVEMENT_ID_PROFICIENT_1" , 100 , (bool success) =>{
});
}
private void achProficient2()
 {
 Social.ReportProgress ("ACHIEVEMENT_ID_PROFICIENT_2" , 100 , (bool success) =>{
});
}
private void achProficient3()
 {
 Social.ReportProgress ("ACHIEVEMENT_ID_PROFICIENT_3" , 100 , (bool success) =>{
});
}
private void achExpert1()
 {
 Social.ReportProgress ("ACHIEVEMENT_ID_EXPERT_1" , 100 , (bool success) =>{
});
}
private void achExpert2()
 {
 Social.ReportProgress ("ACHIEVEMENT_ID_EXPERT_2" , 100 , (bool success) =>{
});
}
private void achExpert3()
 {
 Social.ReportProgress ("ACHIEVEMENT_ID_EXPERT_3" , 100 , (bool success) =>{
});
}
private void ldrSubmit_1()
 {
 // ReportScore takes the score first and the board ID second, the reverse of ReportProgress, so
 // copying a line between the two kinds means swapping its arguments.
 Social.ReportScore (12345 , "LEADERBOARD_ID_1" , (bool success) => {
});
}
private void ldrSubmit_2()
 {
 Social.ReportScore (12345 , "LEADERBOARD_ID_2" , (bool success) => {
});
}
private void ldrSubmit_3()
 {
 Social.ReportScore (12345 , "LEADERBOARD_ID_3" , (bool success) => {
});
}
}
