/*
 * Asks the host web page, through Unity's Application.ExternalEval, to load an external ad script
 * and show a rewarded video ad, picking the identifiers for whichever game flag is set on the
 * linked MenuMainLoop. Both public methods follow the same path: for each true flag they evaluate
 * one snippet that inserts an async script tag, then a second that adds a centered div and polls
 * until the script's LSM_Slot function exists before requesting the slot. The reward comes back
 * only later, when the page's SendMessage calls a named method on a named GameObject. The two
 * methods differ only in that callback target.
 */
using UnityEngine;

/// <summary>
/// Holds no state of its own beyond the MenuMainLoop reference. All ad state lives in the browser
/// page, and nothing here removes elements added earlier, so each call adds another script tag and
/// div.
/// </summary>
public class LifeStreetAds : MonoBehaviour
{
	/// <summary>
	/// Must be assigned, usually in the Inspector, before either method runs, or the first flag
	/// check throws. Its boolean game flags are only read here, never changed.
	/// </summary>
	public MenuMainLoop MenuMainLoop;

	/// <summary>
	/// Serves the upgrade reward: on 'get_reward' the page calls UpgradeVideoSucuess on the
	/// GameObject named 'MenuMainLoop - Theme Music'. That object name, including its spaces and
	/// hyphen, and the method spelling must match exactly, or the reward never reaches Unity. The
	/// method returns right after queueing the JavaScript and reports nothing back itself.
	/// </summary>
	public void LifeStreetUpgradedVideo()
	{
		// The flag checks are independent ifs, not else-if, so more than one true flag runs more
		// than one pair. For example, with Safari2Game and Dino2Game both true there are four
		// evaluations: two script tags, two divs and two slot requests, each with its own reward
		// callback. With every flag false nothing runs.
		if(MenuMainLoop.Safari4x4Game){
		// Inserts the ad script, with async set, before the first script element of the page, so
		// loading does not block the page. It is evaluated before the next snippet because that
		// snippet's poll waits for what this script defines.
		Application.ExternalEval( "var jscript = document.createElement('script');jscript.setAttribute('type', 'text/javascript');jscript.async = true;jscript.src = '//ads.lfstmedia.com/getad?site=SAFARI4X4_SITE_ID';var stag = document.getElementsByTagName('script')[0];stag.parentNode.insertBefore(jscript, stag);" );
		// Adds a centered div as the first child of body. delayedAdBuilder then checks typeof
		// LSM_Slot, which avoids a ReferenceError while the async script is still loading, and
		// retries every 20 ms until the function is defined. It then requests a 650x520
		// vast_banner ad rendered into the element with id 'ja_video_ads'. Only the 'get_reward'
		// action triggers the Unity callback; other actions are ignored.
		Application.ExternalEval( "var ad_div = document.createElement('div');ad_div.setAttribute('id', 'lsm_ad_div');ad_div.style.textAlign='center';var body = document.getElementsByTagName('body')[0];var insertionPoint = body.children[0];body.insertBefore(ad_div, insertionPoint);(function delayedAdBuilder() {if (typeof LSM_Slot !== 'undefined') {LSM_Slot({slot: 'SAFARI4X4_SLOT_ID',adkey: 'SAFARI4X4_AD_KEY',ad_size: '650x520',_ad_type: 'vast_banner',_render_div_id: 'ja_video_ads',_onaction: function(slot, action) { if (action == 'get_reward') { SendMessage ( 'MenuMainLoop - Theme Music', 'UpgradeVideoSucuess'); } }});} else {setTimeout(delayedAdBuilder, 20);}})();" );
		}
		// Follows the same two-step pattern with the DinoSafari identifiers. The site id in the
		// script URL and the slot and adkey in the second snippet belong to the same game, so
		// change them together.
		if(MenuMainLoop.DinoSafariGame){
		Application.ExternalEval( "var jscript = document.createElement('script');jscript.setAttribute('type', 'text/javascript');jscript.async = true;jscript.src = '//ads.lfstmedia.com/getad?site=DINOSAFARI_SITE_ID';var stag = document.getElementsByTagName('script')[0];stag.parentNode.insertBefore(jscript, stag);" );
		Application.ExternalEval( "var ad_div = document.createElement('div');ad_div.setAttribute('id', 'lsm_ad_div');ad_div.style.textAlign='center';var body = document.getElementsByTagName('body')[0];var insertionPoint = body.children[0];body.insertBefore(ad_div, insertionPoint);(function delayedAdBuilder() {if (typeof LSM_Slot !== 'undefined') {LSM_Slot({slot: 'DINOSAFARI_SLOT_ID',adkey: 'DINOSAFARI_AD_KEY',ad_size: '650x520',_ad_type: 'vast_banner',_render_div_id: 'ja_video_ads',_onaction: function(slot, action) { if (action == 'get_reward') { SendMessage ( 'MenuMainLoop - Theme Music', 'UpgradeVideoSucuess'); } }});} else {setTimeout(delayedAdBuilder, 20);}})();" );
		}
		if(MenuMainLoop.AssassinGame){
		Application.ExternalEval( "var jscript = document.createElement('script');jscript.setAttribute('type', 'text/javascript');jscript.async = true;jscript.src = '//ads.lfstmedia.com/getad?site=ASSASSIN_SITE_ID';var stag = document.getElementsByTagName('script')[0];stag.parentNode.insertBefore(jscript, stag);" );
		Application.ExternalEval( "var ad_div = document.createElement('div');ad_div.setAttribute('id', 'lsm_ad_div');ad_div.style.textAlign='center';var body = document.getElementsByTagName('body')[0];var insertionPoint = body.children[0];body.insertBefore(ad_div, insertionPoint);(function delayedAdBuilder() {if (typeof LSM_Slot !== 'undefined') {LSM_Slot({slot: 'ASSASSIN_SLOT_ID',adkey: 'ASSASSIN_AD_KEY',ad_size: '650x520',_ad_type: 'vast_banner',_render_div_id: 'ja_video_ads',_onaction: function(slot, action) { if (action == 'get_reward') { SendMessage ( 'MenuMainLoop - Theme Music', 'UpgradeVideoSucuess'); } }});} else {setTimeout(delayedAdBuilder, 20);}})();" );
		}
		// Each game block is a copy of the first. Editing the size, render target or callback in
		// one block does not affect the others, so all seven blocks in each method need the same
		// change.
		if(MenuMainLoop.IceAgeGame){
		Application.ExternalEval( "var jscript = document.createElement('script');jscript.setAttribute('type', 'text/javascript');jscript.async = true;jscript.src = '//ads.lfstmedia.com/getad?site=ICEAGE_SITE_ID';var stag = document.getElementsByTagName('script')[0];stag.parentNode.insertBefore(jscript, stag);" );
		Application.ExternalEval( "var ad_div = document.createElement('div');ad_div.setAttribute('id', 'lsm_ad_div');ad_div.style.textAlign='center';var body = document.getElementsByTagName('body')[0];var insertionPoint = body.children[0];body.insertBefore(ad_div, insertionPoint);(function delayedAdBuilder() {if (typeof LSM_Slot !== 'undefined') {LSM_Slot({slot: 'ICEAGE_SLOT_ID',adkey: 'ICEAGE_AD_KEY',ad_size: '650x520',_ad_type: 'vast_banner',_render_div_id: 'ja_video_ads',_onaction: function(slot, action) { if (action == 'get_reward') { SendMessage ( 'MenuMainLoop - Theme Music', 'UpgradeVideoSucuess'); } }});} else {setTimeout(delayedAdBuilder, 20);}})();" );
		}
		if(MenuMainLoop.Safari2Game){
		Application.ExternalEval( "var jscript = document.createElement('script');jscript.setAttribute('type', 'text/javascript');jscript.async = true;jscript.src = '//ads.lfstmedia.com/getad?site=SAFARI2_SITE_ID';var stag = document.getElementsByTagName('script')[0];stag.parentNode.insertBefore(jscript, stag);" );
		Application.ExternalEval( "var ad_div = document.createElement('div');ad_div.setAttribute('id', 'lsm_ad_div');ad_div.style.textAlign='center';var body = document.getElementsByTagName('body')[0];var insertionPoint = body.children[0];body.insertBefore(ad_div, insertionPoint);(function delayedAdBuilder() {if (typeof LSM_Slot !== 'undefined') {LSM_Slot({slot: 'SAFARI2_SLOT_ID',adkey: 'SAFARI2_AD_KEY',ad_size: '650x520',_ad_type: 'vast_banner',_render_div_id: 'ja_video_ads',_onaction: function(slot, action) { if (action == 'get_reward') { SendMessage ( 'MenuMainLoop - Theme Music', 'UpgradeVideoSucuess'); } }});} else {setTimeout(delayedAdBuilder, 20);}})();" );
		}
		if(MenuMainLoop.Dino2Game){
		Application.ExternalEval( "var jscript = document.createElement('script');jscript.setAttribute('type', 'text/javascript');jscript.async = true;jscript.src = '//ads.lfstmedia.com/getad?site=DINO2_SITE_ID';var stag = document.getElementsByTagName('script')[0];stag.parentNode.insertBefore(jscript, stag);" );
		Application.ExternalEval( "var ad_div = document.createElement('div');ad_div.setAttribute('id', 'lsm_ad_div');ad_div.style.textAlign='center';var body = document.getElementsByTagName('body')[0];var insertionPoint = body.children[0];body.insertBefore(ad_div, insertionPoint);(function delayedAdBuilder() {if (typeof LSM_Slot !== 'undefined') {LSM_Slot({slot: 'DINO2_SLOT_ID',adkey: 'DINO2_AD_KEY',ad_size: '650x520',_ad_type: 'vast_banner',_render_div_id: 'ja_video_ads',_onaction: function(slot, action) { if (action == 'get_reward') { SendMessage ( 'MenuMainLoop - Theme Music', 'UpgradeVideoSucuess'); } }});} else {setTimeout(delayedAdBuilder, 20);}})();" );
		}
		// This is the last of the seven flags. Neither method has a fallback for a game with no
		// flag, so a new game needs its own flag check here and in LifeStreetDieVideo.
		if(MenuMainLoop.TrophyHuntGame){
		Application.ExternalEval( "var jscript = document.createElement('script');jscript.setAttribute('type', 'text/javascript');jscript.async = true;jscript.src = '//ads.lfstmedia.com/getad?site=TROPHYHUNT_SITE_ID';var stag = document.getElementsByTagName('script')[0];stag.parentNode.insertBefore(jscript, stag);" );
		Application.ExternalEval( "var ad_div = document.createElement('div');ad_div.setAttribute('id', 'lsm_ad_div');ad_div.style.textAlign='center';var body = document.getElementsByTagName('body')[0];var insertionPoint = body.children[0];body.insertBefore(ad_div, insertionPoint);(function delayedAdBuilder() {if (typeof LSM_Slot !== 'undefined') {LSM_Slot({slot: 'TROPHYHUNT_SLOT_ID',adkey: 'TROPHYHUNT_AD_KEY',ad_size: '650x520',_ad_type: 'vast_banner',_render_div_id: 'ja_video_ads',_onaction: function(slot, action) { if (action == 'get_reward') { SendMessage ( 'MenuMainLoop - Theme Music', 'UpgradeVideoSucuess'); } }});} else {setTimeout(delayedAdBuilder, 20);}})();" );
		}

	}
	
	
	/// <summary>
	/// Runs the same ad flow as LifeStreetUpgradedVideo, except that the reward callback calls
	/// DieVideoSuccuess on the GameObject named 'MainLoop'. The reward reaches Unity only if an
	/// object with exactly that name exists when the ad reports it.
	/// </summary>
	public void LifeStreetDieVideo()
	{
		// Flags are read at call time, so the chosen game follows whatever MenuMainLoop holds at
		// that moment, not its state when this component started.
		if(MenuMainLoop.Safari4x4Game){
		// Matches the upgrade path's script loader. A script tag added by an earlier call stays in
		// the page, and this adds another one.
		Application.ExternalEval( "var jscript = document.createElement('script');jscript.setAttribute('type', 'text/javascript');jscript.async = true;jscript.src = '//ads.lfstmedia.com/getad?site=SAFARI4X4_SITE_ID';var stag = document.getElementsByTagName('script')[0];stag.parentNode.insertBefore(jscript, stag);" );
		// Differs from the upgrade snippet only in the SendMessage target, 'MainLoop' and
		// 'DieVideoSuccuess'. The poll, size and render id are the same, so both methods render
		// into the same 'ja_video_ads' element on the page.
		Application.ExternalEval( "var ad_div = document.createElement('div');ad_div.setAttribute('id', 'lsm_ad_div');ad_div.style.textAlign='center';var body = document.getElementsByTagName('body')[0];var insertionPoint = body.children[0];body.insertBefore(ad_div, insertionPoint);(function delayedAdBuilder() {if (typeof LSM_Slot !== 'undefined') {LSM_Slot({slot: 'SAFARI4X4_SLOT_ID',adkey: 'SAFARI4X4_AD_KEY',ad_size: '650x520',_ad_type: 'vast_banner',_render_div_id: 'ja_video_ads',_onaction: function(slot, action) { if (action == 'get_reward') { SendMessage ( 'MainLoop', 'DieVideoSuccuess'); } }});} else {setTimeout(delayedAdBuilder, 20);}})();" );
		}
		if(MenuMainLoop.DinoSafariGame){
		Application.ExternalEval( "var jscript = document.createElement('script');jscript.setAttribute('type', 'text/javascript');jscript.async = true;jscript.src = '//ads.lfstmedia.com/getad?site=DINOSAFARI_SITE_ID';var stag = document.getElementsByTagName('script')[0];stag.parentNode.insertBefore(jscript, stag);" );
		Application.ExternalEval( "var ad_div = document.createElement('div');ad_div.setAttribute('id', 'lsm_ad_div');ad_div.style.textAlign='center';var body = document.getElementsByTagName('body')[0];var insertionPoint = body.children[0];body.insertBefore(ad_div, insertionPoint);(function delayedAdBuilder() {if (typeof LSM_Slot !== 'undefined') {LSM_Slot({slot: 'DINOSAFARI_SLOT_ID',adkey: 'DINOSAFARI_AD_KEY',ad_size: '650x520',_ad_type: 'vast_banner',_render_div_id: 'ja_video_ads',_onaction: function(slot, action) { if (action == 'get_reward') { SendMessage ( 'MainLoop', 'DieVideoSuccuess'); } }});} else {setTimeout(delayedAdBuilder, 20);}})();" );		
		}
		if(MenuMainLoop.AssassinGame){
		Application.ExternalEval( "var jscript = document.createElement('script');jscript.setAttribute('type', 'text/javascript');jscript.async = true;jscript.src = '//ads.lfstmedia.com/getad?site=ASSASSIN_SITE_ID';var stag = document.getElementsByTagName('script')[0];stag.parentNode.insertBefore(jscript, stag);" );
		Application.ExternalEval( "var ad_div = document.createElement('div');ad_div.setAttribute('id', 'lsm_ad_div');ad_div.style.textAlign='center';var body = document.getElementsByTagName('body')[0];var insertionPoint = body.children[0];body.insertBefore(ad_div, insertionPoint);(function delayedAdBuilder() {if (typeof LSM_Slot !== 'undefined') {LSM_Slot({slot: 'ASSASSIN_SLOT_ID',adkey: 'ASSASSIN_AD_KEY',ad_size: '650x520',_ad_type: 'vast_banner',_render_div_id: 'ja_video_ads',_onaction: function(slot, action) { if (action == 'get_reward') { SendMessage ( 'MainLoop', 'DieVideoSuccuess'); } }});} else {setTimeout(delayedAdBuilder, 20);}})();" );		
		}
		// The IceAge block again pairs its site id with the matching slot and adkey. If one is
		// changed without the other, the script and the slot request refer to different games.
		if(MenuMainLoop.IceAgeGame){
		Application.ExternalEval( "var jscript = document.createElement('script');jscript.setAttribute('type', 'text/javascript');jscript.async = true;jscript.src = '//ads.lfstmedia.com/getad?site=ICEAGE_SITE_ID';var stag = document.getElementsByTagName('script')[0];stag.parentNode.insertBefore(jscript, stag);" );
		Application.ExternalEval( "var ad_div = document.createElement('div');ad_div.setAttribute('id', 'lsm_ad_div');ad_div.style.textAlign='center';var body = document.getElementsByTagName('body')[0];var insertionPoint = body.children[0];body.insertBefore(ad_div, insertionPoint);(function delayedAdBuilder() {if (typeof LSM_Slot !== 'undefined') {LSM_Slot({slot: 'ICEAGE_SLOT_ID',adkey: 'ICEAGE_AD_KEY',ad_size: '650x520',_ad_type: 'vast_banner',_render_div_id: 'ja_video_ads',_onaction: function(slot, action) { if (action == 'get_reward') { SendMessage ( 'MainLoop', 'DieVideoSuccuess'); } }});} else {setTimeout(delayedAdBuilder, 20);}})();" );		
		}
		if(MenuMainLoop.Safari2Game){
		Application.ExternalEval( "var jscript = document.createElement('script');jscript.setAttribute('type', 'text/javascript');jscript.async = true;jscript.src = '//ads.lfstmedia.com/getad?site=SAFARI2_SITE_ID';var stag = document.getElementsByTagName('script')[0];stag.parentNode.insertBefore(jscript, stag);" );
		Application.ExternalEval( "var ad_div = document.createElement('div');ad_div.setAttribute('id', 'lsm_ad_div');ad_div.style.textAlign='center';var body = document.getElementsByTagName('body')[0];var insertionPoint = body.children[0];body.insertBefore(ad_div, insertionPoint);(function delayedAdBuilder() {if (typeof LSM_Slot !== 'undefined') {LSM_Slot({slot: 'SAFARI2_SLOT_ID',adkey: 'SAFARI2_AD_KEY',ad_size: '650x520',_ad_type: 'vast_banner',_render_div_id: 'ja_video_ads',_onaction: function(slot, action) { if (action == 'get_reward') { SendMessage ( 'MainLoop', 'DieVideoSuccuess'); } }});} else {setTimeout(delayedAdBuilder, 20);}})();" );		
		}
		if(MenuMainLoop.Dino2Game){
		Application.ExternalEval( "var jscript = document.createElement('script');jscript.setAttribute('type', 'text/javascript');jscript.async = true;jscript.src = '//ads.lfstmedia.com/getad?site=DINO2_SITE_ID';var stag = document.getElementsByTagName('script')[0];stag.parentNode.insertBefore(jscript, stag);" );
		Application.ExternalEval( "var ad_div = document.createElement('div');ad_div.setAttribute('id', 'lsm_ad_div');ad_div.style.textAlign='center';var body = document.getElementsByTagName('body')[0];var insertionPoint = body.children[0];body.insertBefore(ad_div, insertionPoint);(function delayedAdBuilder() {if (typeof LSM_Slot !== 'undefined') {LSM_Slot({slot: 'DINO2_SLOT_ID',adkey: 'DINO2_AD_KEY',ad_size: '650x520',_ad_type: 'vast_banner',_render_div_id: 'ja_video_ads',_onaction: function(slot, action) { if (action == 'get_reward') { SendMessage ( 'MainLoop', 'DieVideoSuccuess'); } }});} else {setTimeout(delayedAdBuilder, 20);}})();" );		
		}
		// The callback text inside these strings is JavaScript, so the C# compiler cannot check
		// the GameObject or method names. A typo here only shows up at run time in the browser.
		if(MenuMainLoop.TrophyHuntGame){
		Application.ExternalEval( "var jscript = document.createElement('script');jscript.setAttribute('type', 'text/javascript');jscript.async = true;jscript.src = '//ads.lfstmedia.com/getad?site=TROPHYHUNT_SITE_ID';var stag = document.getElementsByTagName('script')[0];stag.parentNode.insertBefore(jscript, stag);" );
		// When this final block returns, both methods have only scheduled work in the page. The
		// DieVideoSuccuess call, if any, arrives later through SendMessage, not during this call.
		Application.ExternalEval( "var ad_div = document.createElement('div');ad_div.setAttribute('id', 'lsm_ad_div');ad_div.style.textAlign='center';var body = document.getElementsByTagName('body')[0];var insertionPoint = body.children[0];body.insertBefore(ad_div, insertionPoint);(function delayedAdBuilder() {if (typeof LSM_Slot !== 'undefined') {LSM_Slot({slot: 'TROPHYHUNT_SLOT_ID',adkey: 'TROPHYHUNT_AD_KEY',ad_size: '650x520',_ad_type: 'vast_banner',_render_div_id: 'ja_video_ads',_onaction: function(slot, action) { if (action == 'get_reward') { SendMessage ( 'MainLoop', 'DieVideoSuccuess'); } }});} else {setTimeout(delayedAdBuilder, 20);}})();" );		
		}

	}
}
