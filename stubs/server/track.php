<?php
/*
 * Stand-in for the tracking calls a website's pages make to the product's server: each page view
 * of a visitor (and the closing of a browser window) enters the server's data here, so that the
 * operators' polls show the visitor. A try feeds it with curl, e.g.
 *   curl 'http://127.0.0.1:8089/track.php?vid=v1&bid=b1&url=http://shop.example/&title=Home'
 * Parameters (GET or POST): vid, bid (made up and returned when missing), url, title, ref, res,
 * tz, js, lang, country, name, email, company, phone; leave=1 closes the browser.
 * Answer: JSON {"vid": ..., "bid": ...}.
 */

require __DIR__ . '/lib.php';

header('Access-Control-Allow-Origin: *');
$db = rv_db();
if ($db === null)
    rv_fail(503, 'RennoVo server: no database');

function rv_param($_key, $_length = 255)
{
    $value = isset($_REQUEST[$_key]) && is_string($_REQUEST[$_key]) ? trim($_REQUEST[$_key]) : '';
    return rv_cut($value, $_length);
}

function rv_id($_key)
{
    $id = rv_param($_key, 64);
    return preg_match('/^[A-Za-z0-9_-]{1,64}$/', $id) ? $id : bin2hex(random_bytes(8));
}

/** Browser and operating system named in a User-Agent. */
function rv_agent($_agent)
{
    $browser = 'Unknown';
    foreach (array('Edg/' => 'Edge', 'OPR/' => 'Opera', 'Chrome/' => 'Chrome', 'Firefox/' => 'Firefox', 'Safari/' => 'Safari', 'MSIE ' => 'Internet Explorer', 'Trident/' => 'Internet Explorer', 'curl/' => 'curl') as $mark => $name)
        if (stripos($_agent, $mark) !== false) {
            $browser = $name;
            break;
        }
    $os = 'Unknown';
    foreach (array('Windows' => 'Windows', 'Android' => 'Android', 'iPhone' => 'iOS', 'iPad' => 'iOS', 'Mac OS X' => 'Mac OS X', 'Linux' => 'Linux') as $mark => $name)
        if (stripos($_agent, $mark) !== false) {
            $os = $name;
            break;
        }
    return array($browser, $os);
}

$now = time();
$timeout = (int)rv_setting('track_timeout');
$visitorId = rv_id('vid');
$browserId = rv_id('bid');
$url = rv_param('url', 2048);
$leave = rv_param('leave') == '1';
if (rv_records_track($db, $visitorId, $now))
    exit;
if (!$leave && $url === '')
    rv_fail(400, 'RennoVo server: track needs a url');

if ($leave) {
    rv_query($db, 'UPDATE ' . rv_table('browsers') . ' SET closed = 1, last_active = ? WHERE id = ? AND visitor_id = ?', array($now, $browserId, $visitorId));
} else {
    // Language and country: as the page gives them, else from the browser's Accept-Language.
    $acceptLanguage = isset($_SERVER['HTTP_ACCEPT_LANGUAGE']) ? $_SERVER['HTTP_ACCEPT_LANGUAGE'] : '';
    $tag = preg_match('/^\s*([A-Za-z]{2})(?:-([A-Za-z]{2}))?/', $acceptLanguage, $m) ? $m : array('', '', '');
    $language = strtolower(rv_param('lang', 8) !== '' ? rv_param('lang', 8) : $tag[1]);
    $country = strtoupper(rv_param('country', 2) !== '' ? rv_param('country', 2) : (isset($tag[2]) ? $tag[2] : ''));
    list($browserName, $os) = rv_agent(isset($_SERVER['HTTP_USER_AGENT']) ? $_SERVER['HTTP_USER_AGENT'] : '');
    $ip = $_SERVER['REMOTE_ADDR'];

    $visitor = rv_query($db, 'SELECT * FROM ' . rv_table('visitors') . ' WHERE id = ?', array($visitorId));
    if (count($visitor) == 0) {
        $host = @gethostbyaddr($ip);
        rv_query($db, 'INSERT INTO ' . rv_table('visitors') . ' (id, ip, host, first_active, last_active, visits, language, country, resolution, timezone, browser, os, javascript) VALUES (?, ?, ?, ?, ?, 1, ?, ?, ?, ?, ?, ?, ?)',
            array($visitorId, $ip, $host === false ? $ip : $host, $now, $now, $language, $country, rv_param('res', 32), rv_param('tz', 16), $browserName, $os, rv_param('js') == '1' ? 1 : 0));
    } else {
        // A page view after the visitor was gone for longer than the tracking timeout starts a
        // new visit.
        $newVisit = (int)$visitor[0]['last_active'] < $now - $timeout;
        rv_query($db, 'UPDATE ' . rv_table('visitors') . ' SET ip = ?, last_active = ?, visits = visits + ?, first_active = IF(?, ?, first_active), language = ?, country = ?, resolution = IF(? = \'\', resolution, ?), timezone = IF(? = \'\', timezone, ?), browser = ?, os = ?, javascript = ? WHERE id = ?',
            array($ip, $now, $newVisit ? 1 : 0, $newVisit ? 1 : 0, $now, $language, $country, rv_param('res', 32), rv_param('res', 32), rv_param('tz', 16), rv_param('tz', 16), $browserName, $os, rv_param('js') == '1' ? 1 : 0, $visitorId));
    }

    $browser = rv_query($db, 'SELECT * FROM ' . rv_table('browsers') . ' WHERE id = ?', array($browserId));
    if (count($browser) == 0 || $browser[0]['visitor_id'] !== $visitorId) {
        if (count($browser) > 0)
            $browserId = bin2hex(random_bytes(8));
        $referrer = rv_param('ref', 2048);
        $search = '';
        if ($referrer !== '' && ($query = parse_url($referrer, PHP_URL_QUERY))) {
            parse_str($query, $args);
            foreach (array('q', 'query', 'p', 'text') as $key)
                if (isset($args[$key]) && is_string($args[$key])) {
                    $search = $args[$key];
                    break;
                }
        }
        rv_query($db, 'INSERT INTO ' . rv_table('browsers') . ' (id, visitor_id, referrer, searchstring, fullname, email, company, phone, created, last_active) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?)',
            array($browserId, $visitorId, $referrer, rv_cut($search, 255), rv_param('name', 128), rv_param('email', 128), rv_param('company', 128), rv_param('phone', 64), $now, $now));
    } else {
        rv_query($db, 'UPDATE ' . rv_table('browsers') . ' SET last_active = ?, closed = 0, fullname = IF(? = \'\', fullname, ?), email = IF(? = \'\', email, ?), company = IF(? = \'\', company, ?), phone = IF(? = \'\', phone, ?) WHERE id = ?',
            array($now, rv_param('name', 128), rv_param('name', 128), rv_param('email', 128), rv_param('email', 128), rv_param('company', 128), rv_param('company', 128), rv_param('phone', 64), rv_param('phone', 64), $browserId));
    }

    // A new page when it differs from the page the browser showed last.
    $last = rv_query($db, 'SELECT url FROM ' . rv_table('pages') . ' WHERE browser_id = ? ORDER BY entertime DESC, id DESC LIMIT 1', array($browserId));
    if (count($last) == 0 || $last[0]['url'] !== $url)
        rv_query($db, 'INSERT INTO ' . rv_table('pages') . ' (browser_id, url, title, entertime) VALUES (?, ?, ?, ?)', array($browserId, $url, rv_param('title', 255), $now));
}

$chat = rv_track_chat($db, $visitorId, $browserId, $leave, $now);
header('Content-Type: application/json; charset=UTF-8');
echo json_encode(array_merge(array('vid' => $visitorId, 'bid' => $browserId), $chat));
